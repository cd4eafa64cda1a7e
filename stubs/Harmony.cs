// Stand-in for HarmonyX's Harmony.UnpatchSelf, which Lib.Harmony lacks; all else is the real Lib.Harmony.
namespace HarmonyLib;

public static class HarmonyUnpatchSelf
{
    /// <summary>Removes every patch made under this instance's id.</summary>
    public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
}
