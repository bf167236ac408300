using HarmonyLib;
using Landfall.TABS;
using UnityEngine;

namespace FriendlyFireToggle;

// Stops damage dealt by a unit on the same team as the damaged unit.
[HarmonyPatch(typeof(HealthHandler), nameof(HealthHandler.TakeDamage), [typeof(float), typeof(Vector3), typeof(Unit), typeof(DamageType)])]
internal static class FriendlyFireHealthPatch
{
    [HarmonyPrefix]
    private static bool Prefix(Unit ___unit, Unit damager)
    {
        // Returning false skips the original TakeDamage, which drops the hit. Returning true lets
        // it run.
        if (!FriendlyFireToggleMod.IsProtectionEnabled) return true;
        // Damage without a damaging unit, or on a handler without a unit, always goes through.
        if (___unit == null || damager == null) return true;
        return ___unit.Team != damager.Team;
    }
}

[HarmonyPatch(typeof(Explosion), nameof(Explosion.Explode), [])]
internal static class FriendlyFireExplosionPatch
{
    // Forces the explosion's ignoreTeamMates option only when friendly fire protection is enabled,
    // and restores the original value after the explosion.
    [HarmonyPrefix]
    private static void Prefix(Explosion __instance, ref bool __state)
    {
        // __state carries the explosion's own value to the postfix, so toggling never leaves it
        // changed.
        __state = __instance.ignoreTeamMates;
        if (FriendlyFireToggleMod.IsProtectionEnabled) __instance.ignoreTeamMates = true;
    }

    [HarmonyPostfix]
    private static void Postfix(Explosion __instance, bool __state)
    {
        __instance.ignoreTeamMates = __state;
    }
}
