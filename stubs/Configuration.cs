// Stand-in for BepInEx's config.
namespace BepInEx.Configuration;

public class ConfigEntry<T>(T value)
{
    public T Value = value;
}

public class ConfigFile
{
    public bool SaveOnConfigSet;
    /// <summary>
    /// Returns a fresh entry at the default, while BepInEx reuses one entry per key and loads saved
    /// values.
    /// </summary>
    public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new(defaultValue);
    public void Save() { }
}
