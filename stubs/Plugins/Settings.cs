// Stand-in for the Xam.Plugins.Settings package: values kept in an XML file in the folder that the
// environment variable GARLETIX_SETTINGS_DIR names (default: the user's local application data), so that
// they last across starts as on a phone.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// The plugin's ISettings also has Remove and Contains, which this stub leaves out; here,
    /// passing a null value to AddOrUpdateValue deletes the key's entry.
    /// </summary>
    public interface ISettings
    {
        T GetValueOrDefault<T>(string key, T defaultValue);
        bool AddOrUpdateValue<T>(string key, T value);
        void Clear();
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        public static ISettings Current { get; } = new FileSettings();

        class FileSettings : ISettings
        {
            readonly object gate = new object();

            static string FilePath
            {
                get
                {
                    var folder = Environment.GetEnvironmentVariable("GARLETIX_SETTINGS_DIR");
                    if (string.IsNullOrEmpty(folder))
                        folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "garleTix");
                    return Path.Combine(folder, "Settings.xml");
                }
            }

            static XElement Load() => File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("settings");

            public T GetValueOrDefault<T>(string key, T defaultValue)
            {
                lock (gate)
                {
                    var value = Load().Elements("value").FirstOrDefault(e => (string)e.Attribute("key") == key);
                    if (value == null)
                        return defaultValue;
                    if (typeof(T) == typeof(DateTime))
                        return (T)(object)DateTime.Parse(value.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    return (T)Convert.ChangeType(value.Value, typeof(T), CultureInfo.InvariantCulture);
                }
            }

            public bool AddOrUpdateValue<T>(string key, T value)
            {
                lock (gate)
                {
                    var root = Load();
                    root.Elements("value").Where(e => (string)e.Attribute("key") == key).Remove();
                    if (value != null)
                    {
                        var text = value is DateTime date ? date.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
                        root.Add(new XElement("value", new XAttribute("key", key), text));
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    root.Save(FilePath);
                    return true;
                }
            }

            public void Clear()
            {
                lock (gate)
                {
                    if (File.Exists(FilePath))
                        File.Delete(FilePath);
                }
            }
        }
    }
}
