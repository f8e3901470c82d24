// Stand-in for BepInEx's settings file (BepInEx.Configuration): only the members that the mod
// calls. The file holds [section] lines, "## description" lines and "key = value" lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly List<ConfigEntryBase> entries = new();
        private readonly Dictionary<(string, string), string> valuesOnDisk;

        public ConfigFile(string configPath)
        {
            ConfigFilePath = Path.GetFullPath(configPath);
            valuesOnDisk = File.Exists(ConfigFilePath) ? Read() : new();
        }

        public string ConfigFilePath { get; }
        /// <summary>
        /// While true, Bind and setting an entry's Value save the file.
        /// </summary>
        public bool SaveOnConfigSet { get; set; } = true;

        /// <summary>
        /// A value already in the file gives the entry its value; one that does not parse leaves
        /// the default.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            ConfigEntry<T> entry = new(this, section, key, defaultValue, configDescription);
            if (valuesOnDisk.TryGetValue((section, key), out string? text))
            {
                try { entry.value = (T)entry.Parse(text)!; }
                catch (Exception) { }
            }
            // Binding the same section and key again adds a second entry here, so Save writes the
            // key twice; BepInEx returns the entry already bound.
            entries.Add(entry);
            if (SaveOnConfigSet) Save();
            return entry;
        }

        public void Save()
        {
            StringBuilder text = new();
            foreach (IGrouping<string, ConfigEntryBase> section in entries.GroupBy(entry => entry.Section).OrderBy(group => group.Key, StringComparer.Ordinal))
            {
                text.AppendLine($"[{section.Key}]").AppendLine();
                // BepInEx also writes setting type and default value lines under each description;
                // this stub writes only the description and the key.
                foreach (ConfigEntryBase entry in section)
                    text.AppendLine($"## {entry.Description.Description}").AppendLine($"{entry.Key} = {entry.Text}").AppendLine();
            }
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFilePath)!);
            File.WriteAllText(ConfigFilePath, text.ToString());
        }

        /// <summary>
        /// Reads the file again and sets each bound entry it names. Every value is parsed before
        /// any entry changes, so one that does not parse throws and changes nothing; a file that
        /// another process holds locked throws IOException.
        /// </summary>
        public void Reload()
        {
            Dictionary<(string, string), string> values = Read();
            // An unparsable value throws here; BepInEx logs a warning for it and still loads the
            // others.
            List<(ConfigEntryBase entry, object? value)> parsed = entries
                .Where(entry => values.ContainsKey((entry.Section, entry.Key)))
                .Select(entry => (entry, entry.Parse(values[(entry.Section, entry.Key)])))
                .ToList();
            foreach ((ConfigEntryBase entry, object? value) in parsed) entry.BoxedValue = value;
        }

        private Dictionary<(string, string), string> Read()
        {
            Dictionary<(string, string), string> values = new();
            string section = "";
            foreach (string line in File.ReadAllLines(ConfigFilePath).Select(line => line.Trim()))
            {
                if (line.StartsWith('[') && line.EndsWith(']')) section = line[1..^1];
                else if (!line.StartsWith('#') && line.IndexOf('=') is int equals and > 0)
                    values[(section, line[..equals].Trim())] = line[(equals + 1)..].Trim();
            }
            return values;
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile configFile, string section, string key, ConfigDescription description)
        {
            ConfigFile = configFile;
            Section = section;
            Key = key;
            Description = description;
        }

        public ConfigFile ConfigFile { get; }
        internal string Section { get; }
        internal string Key { get; }
        internal ConfigDescription Description { get; }
        internal abstract object? BoxedValue { get; set; }
        internal abstract string Text { get; }
        internal abstract object? Parse(string text);
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        internal T value;

        internal ConfigEntry(ConfigFile configFile, string section, string key, T defaultValue, ConfigDescription description)
            : base(configFile, section, key, description) => value = defaultValue;

        public T Value
        {
            get => value;
            set
            {
                // BepInEx clamps to AcceptableValues, ignores an unchanged value and raises
                // SettingChanged; this stub does none of these and saves on every set.
                this.value = value;
                if (ConfigFile.SaveOnConfigSet) ConfigFile.Save();
            }
        }

        internal override object? BoxedValue { get => Value; set => Value = (T)value!; }
        internal override string Text => Value is bool flag ? (flag ? "true" : "false") : Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";
        internal override object? Parse(string text) => TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase? acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }

        public string Description { get; }
        public AcceptableValueBase? AcceptableValues { get; }
        public object[] Tags { get; }
    }

    public abstract class AcceptableValueBase
    {
    }
}
