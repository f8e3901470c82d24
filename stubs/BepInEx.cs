// Stand-in for the BepInEx mod loader, which no registry serves: only the members that the mod
// calls. The loader itself (finding and starting plug-ins) is the example host's part.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = new Version(Version);
        }

        public string GUID { get; }
        public string Name { get; }
        public Version Version { get; }
    }

    public class PluginInfo
    {
        public PluginInfo(BepInPlugin metadata) => Metadata = metadata;

        public BepInPlugin Metadata { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            Info = new PluginInfo(GetType().GetCustomAttribute<BepInPlugin>()!);
            Logger = new ManualLogSource(Info.Metadata.Name);
            Config = new ConfigFile(Path.Combine("BepInEx", "config", Info.Metadata.GUID + ".cfg"));
        }

        /// <summary>
        /// The plug-in's settings, in BepInEx/config/GUID.cfg under the current folder.
        /// </summary>
        public ConfigFile Config { get; }
        public PluginInfo Info { get; }
        protected ManualLogSource Logger { get; }
    }

    public static class ThreadingHelper
    {
        /// <summary>
        /// Hands each call to the thread that runs the frames; it runs at the next frame.
        /// </summary>
        public static ISynchronizeInvoke SynchronizingObject { get; } = new FrameThread();

        private sealed class FrameThread : ISynchronizeInvoke
        {
            public bool InvokeRequired => true;

            public IAsyncResult BeginInvoke(Delegate method, object?[]? args)
            {
                MonoBehaviour.mainThreadWork.Enqueue(() => method.DynamicInvoke(args));
                return Task.CompletedTask;
            }

            public object? EndInvoke(IAsyncResult result) => throw new NotSupportedException();
            public object? Invoke(Delegate method, object?[]? args) => throw new NotSupportedException();
        }
    }
}

namespace BepInEx.Logging
{
    /// <summary>
    /// Writes each line to the console.
    /// </summary>
    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName) => this.sourceName = sourceName;

        public void LogInfo(object data) => Console.WriteLine($"[Info   : {sourceName}] {data}");
        public void LogWarning(object data) => Console.WriteLine($"[Warning: {sourceName}] {data}");
        public void LogError(object data) => Console.WriteLine($"[Error  : {sourceName}] {data}");
    }
}
