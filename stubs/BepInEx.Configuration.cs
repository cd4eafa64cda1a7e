// Stand-in for BepInEx.Configuration: a real .cfg file of [Section] blocks with "Key = Value" lines,
// each preceded by its description as a "##" comment. Bind takes the value already in the file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        private readonly string _path;
        private readonly Dictionary<(string Section, string Key), string> _inFile = new();
        private readonly List<ConfigEntryBase> _entries = new();

        /// <summary>
        /// BepInEx's constructor also takes a saveOnInit flag; this stub only reads an existing
        /// file and never writes on construction.
        /// </summary>
        public ConfigFile(string path)
        {
            _path = path;
            if (!File.Exists(path)) return;
            var section = "";
            foreach (var raw in File.ReadAllLines(path))
            {
                var line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    section = line[1..^1];
                else if (!line.StartsWith("#") && line.IndexOf('=') is var eq && eq > 0)
                    _inFile[(section, line[..eq].Trim())] = line[(eq + 1)..].Trim();
            }
        }

        public bool SaveOnConfigSet { get; set; } = true;

        public event EventHandler<SettingChangedEventArgs> SettingChanged;

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) =>
            Bind(section, key, defaultValue, new ConfigDescription(description));

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription = null)
        {
            var entry = new ConfigEntry<T>(this, new ConfigDefinition(section, key), defaultValue, configDescription);
            if (_inFile.TryGetValue((section, key), out var text))
                entry.SetSerializedValue(text);
            _entries.Add(entry);
            return entry;
        }

        /// <summary>Writes every bound entry, sections in name order, entries in the order they were bound.</summary>
        public void Save()
        {
            // Unlike BepInEx, which heads the file with a line naming the plug-in and writes each
            // setting's type, default and acceptable range as # lines, this stub writes only the
            // section header, the ## description and the key = value line.
            var sb = new StringBuilder();
            foreach (var section in _entries.GroupBy(e => e.Definition.Section).OrderBy(g => g.Key, StringComparer.Ordinal))
            {
                sb.Append('[').Append(section.Key).AppendLine("]").AppendLine();
                foreach (var e in section)
                {
                    if (!string.IsNullOrEmpty(e.Description?.Description))
                        sb.Append("## ").AppendLine(e.Description.Description);
                    sb.Append(e.Definition.Key).Append(" = ").AppendLine(e.GetSerializedValue()).AppendLine();
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllText(_path, sb.ToString());
        }

        internal void OnSettingChanged(ConfigEntryBase entry)
        {
            SettingChanged?.Invoke(this, new SettingChangedEventArgs(entry));
            if (SaveOnConfigSet) Save();
        }
    }

    public sealed class ConfigDefinition
    {
        public ConfigDefinition(string section, string key)
        {
            Section = section;
            Key = key;
        }

        public string Section { get; }
        public string Key { get; }
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, AcceptableValueBase acceptableValues = null)
        {
            Description = description;
            AcceptableValues = acceptableValues;
        }

        public string Description { get; }
        public AcceptableValueBase AcceptableValues { get; }
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    /// <summary>Holds a value inside [min, max].</summary>
    public class AcceptableValueRange<T> : AcceptableValueBase where T : IComparable
    {
        public AcceptableValueRange(T minValue, T maxValue)
        {
            MinValue = minValue;
            MaxValue = maxValue;
        }

        public T MinValue { get; }
        public T MaxValue { get; }

        public override object Clamp(object value)
        {
            var v = (T)value;
            return v.CompareTo(MinValue) < 0 ? MinValue : v.CompareTo(MaxValue) > 0 ? MaxValue : v;
        }
    }

    public abstract class ConfigEntryBase
    {
        protected ConfigEntryBase(ConfigFile file, ConfigDefinition definition, ConfigDescription description)
        {
            ConfigFile = file;
            Definition = definition;
            Description = description;
        }

        public ConfigFile ConfigFile { get; }
        public ConfigDefinition Definition { get; }
        public ConfigDescription Description { get; }

        public abstract string GetSerializedValue();
        public abstract void SetSerializedValue(string value);
    }

    public sealed class ConfigEntry<T> : ConfigEntryBase
    {
        private T _value;

        internal ConfigEntry(ConfigFile file, ConfigDefinition definition, T defaultValue, ConfigDescription description)
            : base(file, definition, description) => _value = Clamp(defaultValue);

        /// <summary>A real change raises SettingChanged and, with SaveOnConfigSet on, saves the file.</summary>
        public T Value
        {
            get => _value;
            set
            {
                value = Clamp(value);
                if (EqualityComparer<T>.Default.Equals(_value, value)) return;
                _value = value;
                ConfigFile.OnSettingChanged(this);
            }
        }

        private T Clamp(T value) => Description?.AcceptableValues is { } range ? (T)range.Clamp(value) : value;

        public override string GetSerializedValue() =>
            _value is bool b ? (b ? "true" : "false") : Convert.ToString(_value, CultureInfo.InvariantCulture);

        /// <summary>A value that does not parse as T leaves the entry as it is.</summary>
        public override void SetSerializedValue(string value)
        {
            // BepInEx logs a warning and ignores a value that fails to convert, whatever the
            // error. This stub stays silent and catches only format and overflow errors, so
            // others, such as the InvalidCastException Convert.ChangeType gives for an enum
            // setting, propagate.
            try { _value = Clamp((T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)); }
            catch (Exception e) when (e is FormatException or OverflowException) { }
        }
    }

    public sealed class SettingChangedEventArgs : EventArgs
    {
        public SettingChangedEventArgs(ConfigEntryBase changedSetting) => ChangedSetting = changedSetting;

        public ConfigEntryBase ChangedSetting { get; }
    }
}
