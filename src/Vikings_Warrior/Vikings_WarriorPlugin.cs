/*
 * Sets up the plugin once per process and then keeps its configuration in step with the file on
 * disk. Awake first creates ServerSync and its lock entry, then binds the armor-block setting,
 * registers the armor items and applies the Harmony patches. Auto-save is switched off during that
 * setup so the file is written once at the end. A file watcher then starts a coroutine for each
 * burst of change events. The coroutine waits for 0.75 s with no new event, then reloads the file
 * and retries up to three times on I/O errors. The fields _watcherReady and _reloadScheduled
 * coordinate the watcher events, the coroutine and OnDestroy.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using ServerSync;
using System.IO;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
using PieceManager;
using LocalizationManager;
using ItemManager;
using static ItemManager.CraftingTable;

namespace Vikings_Warrior
{
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class Vikings_WarriorPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Read by the Harmony patches in WarriorArmorBlockRegistry on every call, so a change from
        /// a reload or a server sync takes effect on the next recipe query.
        /// </summary>
        internal static ConfigEntry<bool> CE_BlockConfiguredArmors = null!;

        internal const string ModName = "Vikings_Warrior";
        internal const string ModVersion = "1.1.0";
        internal const string Author = "caldebex";
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// Static, so if Awake runs on another instance it only reloads localization, and the items
        /// and patches are registered once.
        /// </summary>
        private static bool _bootstrapped;
        private readonly Harmony _harmony = new(ModGUID);
        private static ConfigSync? ConfigSync;
        private static ConfigEntry<bool>? _serverConfigLocked;
        private FileSystemWatcher? _configWatcher;
        /// <summary>
        /// Stopwatch tick value of the latest change event; the reload coroutine measures the quiet
        /// time from it.
        /// </summary>
        private long _lastCfgWrite;
        /// <summary>
        /// True while a reload coroutine is pending, so a burst of events starts only one
        /// coroutine.
        /// </summary>
        private bool _reloadScheduled;
        private bool _watcherReady;

        private void Configure()
        {
            // Goes through BindConfig, so SetupServerSync must already have run, and the
            // description gets " [Synced with Server]" appended.
            CE_BlockConfiguredArmors = BindConfig("02 - Armor Blocks", "BlockArmors", true, "If true, the equivalent armor pieces (vanilla) will not appear in crafting stations and cannot be crafted.");
        }       

        private void Awake()
        {
            // Runs before the guard, so localization is loaded on every Awake.
            Localizer.Load();
            if (_bootstrapped) return;
            _bootstrapped = true;
            // Without this, each Bind would rewrite the file. The finally block restores the flag
            // even if registration throws.
            bool saveOnSet = Config.SaveOnConfigSet;
            Config.SaveOnConfigSet = false;
            try
            {
                SetupServerSync();
                // Configure runs before PatchAll, so CE_BlockConfiguredArmors exists before any
                // patched method reads its Value.
                Configure();
                WarriorArmorRegistry.RegisterArmors();
                _harmony.PatchAll();
            }
            finally
            {
                Config.SaveOnConfigSet = saveOnSet;
            }
            Config.Save();


            // Started after Save, so the plugin's own write is not picked up as a change.
            SetupConfigWatcher();
        }

        private void OnDestroy()
        {
            // Cleared first so queued events are ignored and a running reload coroutine exits at
            // its next check.
            _watcherReady = false;
            if (_configWatcher != null)
            {
                try
                {
                    _configWatcher.EnableRaisingEvents = false;
                    _configWatcher.Dispose();
                }
                catch
                {
                }
                _configWatcher = null;
            }
            _reloadScheduled = false;
        }

        private void SetupServerSync()
        {
            ConfigSync = new ConfigSync(Info.Metadata.GUID) { DisplayName = Info.Metadata.Name, CurrentVersion = Info.Metadata.Version.ToString(), MinimumRequiredVersion = Info.Metadata.Version.ToString() };
            // Bound with Config.Bind instead of BindConfig, so the text is not suffixed. Browsable
            // = false hides the entry in configuration manager tools.
            _serverConfigLocked = Config.Bind("01 - General", "LockConfiguration", true, new ConfigDescription("If true, the server locks synchronized configs.", null, new ConfigurationManagerAttributes { Browsable = false }));
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);
        }

        private ConfigEntry<T> BindConfig<T>(string group, string name, T value, ConfigDescription description, bool synchronizedSetting = true)
        {
            ConfigDescription extendedDescription = new(
                description.Description +
                (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"),
                description.AcceptableValues, description.Tags);
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);
            // Guards against calling BindConfig before SetupServerSync.
            if (ConfigSync is null) throw new InvalidOperationException("ServerSync has not been initialized.");
            ConfigSync.AddConfigEntry(configEntry).SynchronizedConfig = synchronizedSetting;
            return configEntry;
        }

        private ConfigEntry<T> BindConfig<T>(string group, string name, T value, string description, bool synchronizedSetting = true) => BindConfig(group, name, value, new ConfigDescription(description), synchronizedSetting);

        private void SetupConfigWatcher()
        {
            try
            {
                _watcherReady = false;
                // Disposes any earlier watcher, so this method can be called again.
                _configWatcher?.Dispose();
                _configWatcher = new FileSystemWatcher(Path.GetDirectoryName(Config.ConfigFilePath), Path.GetFileName(Config.ConfigFilePath))
                {
                    IncludeSubdirectories = false,
                    NotifyFilter = NotifyFilters.FileName | NotifyFilters.Size | NotifyFilters.LastWrite,
                    SynchronizingObject = ThreadingHelper.SynchronizingObject
                };
                _configWatcher.Changed += OnConfigFileChanged;
                _configWatcher.Created += OnConfigFileChanged;
                _configWatcher.Renamed += OnConfigFileChanged;
                _configWatcher.Error += (_, args) => Logger.LogWarning($"Configuration watcher failed: {args.GetException()}");
                _watcherReady = true;
                _configWatcher.EnableRaisingEvents = true;
            }
            catch (Exception ex)
            {
                _watcherReady = false;
                _configWatcher?.Dispose();
                _configWatcher = null;
                // If the watcher cannot be created, only the automatic reload is lost and startup
                // continues.
                Logger.LogWarning($"Automatic configuration reload is unavailable: {ex}");
            }
        }

        private void OnConfigFileChanged(object sender, FileSystemEventArgs args)
        {
            // Events that arrive after teardown or a failed setup do nothing.
            if (!_watcherReady) return;
            // The timestamp is refreshed even when a reload is already scheduled. Each new event
            // therefore pushes the reload back.
            _lastCfgWrite = Stopwatch.GetTimestamp();
            if (_reloadScheduled) return;
            _reloadScheduled = true;
            StartCoroutine(ReloadConfigAfterQuietPeriod());
        }

        private IEnumerator ReloadConfigAfterQuietPeriod()
        {
            try
            {
                for (int attempt = 0; attempt < 3; attempt++)
                {
                    // Yields one frame at a time until 0.75 s pass without an event. For example,
                    // with events at t and t+0.5 s, the reload happens at about t+1.25 s.
                    while (_watcherReady && (Stopwatch.GetTimestamp() - _lastCfgWrite) / (double)Stopwatch.Frequency < 0.75)
                        yield return null;

                    if (!_watcherReady) yield break;
                    // A client connected to a server does not reload the file. The reload runs
                    // only on a server or when no network instance exists.
                    if (ZNet.instance != null && !ZNet.instance.IsServer()) yield break;

                    bool saveOnSet = Config.SaveOnConfigSet;
                    bool retry = false;
                    try
                    {
                        // Keeps Reload from writing the file back, which would raise a new watcher
                        // event.
                        Config.SaveOnConfigSet = false;
                        Config.Reload();
                        Logger.LogInfo("Configuration reloaded.");
                    }
                    catch (IOException error)
                    {
                        // An IOException, such as the file still being written, leads to another
                        // attempt. On the third failure (attempt 2) a warning is logged. Other
                        // exceptions are logged once and end the loop.
                        retry = true;
                        if (attempt == 2) Logger.LogWarning($"Configuration could not be read after 3 attempts: {error}");
                    }
                    catch (Exception error)
                    {
                        Logger.LogError($"Configuration reload failed: {error}");
                    }
                    finally
                    {
                        Config.SaveOnConfigSet = saveOnSet;
                    }

                    if (!retry) yield break;
                    // Starts a fresh 0.75 s wait before the next attempt.
                    _lastCfgWrite = Stopwatch.GetTimestamp();
                }
            }
            finally
            {
                // Runs on every exit, including yield break, so a later change can schedule a new
                // reload.
                _reloadScheduled = false;
            }
        }
        /// <summary>
        /// Supplied as a description tag; its Browsable value controls whether configuration
        /// manager tools show the entry.
        /// </summary>
        private class ConfigurationManagerAttributes
        {
            public bool? Browsable = false;
        }
    }
}
