// Stand-in for TG Core and game settings.
namespace TGCore;

public class TGMod : BepInEx.BaseUnityPlugin
{
    public virtual void AddSettings() { }
    public virtual void LateLaunch() { }
}

public static class TGAddons
{
    public static SettingsInstance[] Settings = [];

    public static SettingsInstance CreateSetting(SettingsInstance.SettingsType type, string name, string description, string category, float defaultValue, float currentValue, string[] options, float min, float max) => (Settings = [.. Settings, new(currentValue)])[^1];
}

public record SettingsInstance(float currentValue)
{
    public enum SettingsType { Enum }
    public System.Action<float> OnValueChanged;
}
