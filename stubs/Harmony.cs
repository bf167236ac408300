// Stand-in for HarmonyX's UnpatchSelf.
namespace HarmonyLib;

public static class HarmonyX
{
    public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
}
