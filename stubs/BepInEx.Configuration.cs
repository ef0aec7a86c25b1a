/*
 * Stand-in for BepInEx's config file: each bound setting takes the value saved in the file, else
 * its default, and the file is written again with every setting's description and value so that a
 * user can edit it. The ini format itself is read and written by the ini-parser package.
 */
using System;
using System.Globalization;
using System.IO;
using IniParser.Model;
using IniParser.Parser;

namespace BepInEx.Configuration;

public class ConfigFile
{
    private readonly string path;
    private readonly IniData data;

    public ConfigFile(string path)
    {
        this.path = path;
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        data = File.Exists(path) ? new ValueParser().Parse(File.ReadAllText(path)) : new IniData();
    }

    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
    {
        data.Sections.AddSection(section);
        var keys = data[section];
        var value = keys.ContainsKey(key)
            ? (T)Convert.ChangeType(keys[key], typeof(T), CultureInfo.InvariantCulture)
            : defaultValue;
        keys[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        var comments = keys.GetKeyData(key).Comments;
        comments.Clear();
        comments.Add(" " + description);
        File.WriteAllText(path, data.ToString());
        return new ConfigEntry<T>(value);
    }

    /// <summary>
    /// Keeps the spaces that a user typed before a value, which the library would trim; only the
    /// one space written after '=' is dropped. The library still trims the end of each line.
    /// </summary>
    private sealed class ValueParser : IniDataParser
    {
        protected override string ExtractValue(string line)
        {
            var value = line.Substring(line.IndexOf('=') + 1);
            return value.StartsWith(" ") ? value.Substring(1) : value;
        }
    }
}

public class ConfigEntry<T>
{
    internal ConfigEntry(T value) => Value = value;

    public T Value { get; }
}
