/*
 * Keeps a saved on/off switch for friendly fire protection, shows it as a menu setting, and
 * applies this assembly's Harmony patches at late launch. The menu index runs opposite to the
 * saved boolean: index 0 means protection is on. The patches check IsProtectionEnabled. Destroying
 * the plugin removes the patches.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using TGCore;
using UnityEngine;

namespace FriendlyFireToggle;

[BepInPlugin("org.tabs.friendlyfiretoggle", "Friendly Fire Toggle", "1.0.0")]
[BepInDependency("teamgrad.core")]
public sealed class FriendlyFireToggleMod : TGMod
{
    internal static ConfigEntry<bool> ProtectionEnabled;

    private Harmony _harmony;

    public override void AddSettings()
    {
        // Save settings automatically when changed
        Config.SaveOnConfigSet = true;

        ProtectionEnabled = Config.Bind("Gameplay", "FriendlyFireProtectionEnabled", true, "When enabled, units cannot damage units on their own team. This also filters teammate-owned explosions.");

        // Option 0 disables friendly fire, option 1 enables it.
        SettingsInstance setting = TGAddons.CreateSetting(SettingsInstance.SettingsType.Enum, "Friendly fire protection", "Stops friendly weapon damage, including teammate bullets, melee hits, and explosions.", "GAMEPLAY", 0f, ProtectionEnabled.Value ? 0f : 1f, ["Disable friendly fire", "Enable friendly fire"], 0f, 1f);
        // Index 0 stores true and any other index stores false, so picking "Enable friendly fire"
        // (1) turns protection off.
        setting.OnValueChanged += value => { ProtectionEnabled.Value = value == 0; Config.Save(); };
    }

    public override void LateLaunch()
    {
        _harmony = new Harmony("org.tabs.friendlyfiretoggle");
        // Applies every HarmonyPatch class in this assembly, so the damage and explosion patches
        // only take effect from here.
        _harmony.PatchAll(typeof(FriendlyFireToggleMod).Assembly);
        Logger.LogInfo($"Friendly Fire Toggle loaded. Protection enabled: {IsProtectionEnabled}");
    }

    /// <summary>
    /// Returns false before AddSettings binds the entry, so the patches let all damage through
    /// until then.
    /// </summary>
    internal static bool IsProtectionEnabled => ProtectionEnabled != null && ProtectionEnabled.Value;

    private void OnDestroy()
    {
        // The null-conditional skips unpatching if LateLaunch never ran.
        _harmony?.UnpatchSelf();
    }
}
