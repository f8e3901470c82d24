// Stand-in for the ServerSync library, which syncs settings with the game's server; no server is
// rebuilt here. It keeps the entries it is given.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public ConfigSync(string name) => Name = name;

        public string Name { get; }
        public string? DisplayName { get; set; }
        public string? CurrentVersion { get; set; }
        public string? MinimumRequiredVersion { get; set; }
        public ConfigEntry<bool>? LockingConfigEntry { get; private set; }
        public readonly List<SyncedConfigEntry> ConfigEntries = new();

        public void AddLockingConfigEntry(ConfigEntry<bool> lockingConfig) => LockingConfigEntry = lockingConfig;

        public SyncedConfigEntry AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            SyncedConfigEntry syncedEntry = new(configEntry);
            ConfigEntries.Add(syncedEntry);
            return syncedEntry;
        }
    }

    public class SyncedConfigEntry
    {
        public SyncedConfigEntry(ConfigEntryBase sourceConfig) => SourceConfig = sourceConfig;

        public ConfigEntryBase SourceConfig { get; }
        public bool SynchronizedConfig { get; set; }
    }
}
