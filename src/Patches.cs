/*
 * Harmony patches that swap parody names for real ones as the game registers consoles, platform
 * holders, staff, award entries, CPUs and media, and as it looks up or posts text. Each patch
 * first checks the master switch and does nothing while it is off. Registration prefixes rewrite
 * their ref name arguments before the original method runs, trying a lookup by index first and
 * then by the name itself. Text patches pass strings through NameDatabase.Sweep, on the LT results
 * or on AddMessage input.
 */
using form;
using HarmonyLib;
using UnityEngine;

namespace GDSRealWorldOverhaul;

/// <summary>
/// All runtime name replacements. Every patch is a Harmony prefix/postfix on a form.GameForm or form.MyFormBase
/// method, plus a deep text sweep applied to the text those methods produce.
/// </summary>

// -----------------------------------------------------------------------------------------------------------------
// Consoles

[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddHard))]
internal static class Patch_AddHard
{
    [HarmonyPrefix]
    internal static void Prefix(int TPoint, ref string TName)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // An index match wins; the name-based TryAny lookup is the fallback. The log line shows
        // the final name even when nothing changed.
        if (NameDatabase.TryConsole(TPoint, out string real))
            TName = real;
        else if (TName is not null && NameDatabase.TryAny(TName, out real))
            TName = real;
        if (Plugin.CfgLogReplacements.Value)
            Plugin.Logger.LogInfo($"[AddHard] #{TPoint} -> {TName}");
    }
}

// Platform holders
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddMaker))]
internal static class Patch_AddMaker
{
    [HarmonyPrefix]
    internal static void Prefix(int TPoint, ref string TName)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // Same index-then-name order as the console patch, using the maker table.
        if (NameDatabase.TryMaker(TPoint, out string real))
            TName = real;
        else if (TName is not null && NameDatabase.TryAny(TName, out real))
            TName = real;
        if (Plugin.CfgLogReplacements.Value)
            Plugin.Logger.LogInfo($"[AddMaker] #{TPoint} -> {TName}");
    }
}

// Staff
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddSyain))]
internal static class Patch_AddSyain
{
    [HarmonyPrefix]
    internal static void Prefix(int TPoint, int TSyurui, ref string TName, ref string TMiniName)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // An index match replaces the full name, and the short name only when the stored one is
        // non-empty; the early return skips the fallback. A fallback match by full name leaves the
        // short name alone and is not logged.
        if (NameDatabase.TryStaff(TPoint, out (string full, string mini) real))
        {
            TName = real.full;
            if (!string.IsNullOrEmpty(real.mini)) TMiniName = real.mini;
            if (Plugin.CfgLogReplacements.Value)
                Plugin.Logger.LogInfo($"[AddSyain] #{TPoint} -> {TName}");
            return;
        }
        if (TName is not null && NameDatabase.TryAny(TName, out string any))
            TName = any;
    }
}

// Award-show games/publishers
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddTaisyoCorp))]
internal static class Patch_AddTaisyoCorp
{
    [HarmonyPrefix]
    internal static void Prefix(ref string TName, ref string TMaker)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // Titles and publishers use separate tables keyed by the incoming text; a null or
        // unmatched value passes through unchanged.
        if (TName is not null && NameDatabase.TaisyoName.TryGetValue(TName, out string real))
            TName = real;
        if (TMaker is not null && NameDatabase.TaisyoMaker.TryGetValue(TMaker, out real))
            TMaker = real;
        if (Plugin.CfgLogReplacements.Value)
            Plugin.Logger.LogInfo($"[AddTaisyoCorp] {TName} / {TMaker}");
    }
}

// CPU names
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddCPU))]
internal static class Patch_AddCPU
{
    [HarmonyPrefix]
    internal static void Prefix(ref string TName)
    {
        // CPUs and media have no index table, so only the name lookup applies.
        if (!Plugin.CfgMasterEnable.Value || TName is null) return;
        if (NameDatabase.TryAny(TName, out string real))
            TName = real;
    }
}

// Media names
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddMedia))]
internal static class Patch_AddMedia
{
    [HarmonyPrefix]
    internal static void Prefix(ref string TName)
    {
        if (!Plugin.CfgMasterEnable.Value || TName is null) return;
        if (NameDatabase.TryAny(TName, out string real))
            TName = real;
    }
}

// Text lookups (MyFormBase.LT) - direct lookup first, then the deep text sweep on the result.
[HarmonyPatch(typeof(MyFormBase), nameof(MyFormBase.LT), new[] { typeof(string) })]
internal static class Patch_LT_1
{
    [HarmonyPrefix]
    internal static bool Prefix(string text, ref string __result)
    {
        if (!Plugin.CfgMasterEnable.Value || text is null) return true;
        // Returning false skips the original LT and returns the direct match; Harmony still runs
        // the postfix, so that match is swept too. Returning true lets the original run.
        if (NameDatabase.TryLt(text, out string real))
        {
            __result = real;
            return false;
        }
        return true;
    }

    [HarmonyPostfix]
    internal static void Postfix(ref string __result)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // Sweeps whatever LT produced, whether it came from the original method or from the
        // prefix.
        __result = NameDatabase.Sweep(__result);
    }
}

/// <summary>
/// The two-argument overloads get no direct lookup, only a sweep of their result.
/// </summary>
[HarmonyPatch(typeof(MyFormBase), nameof(MyFormBase.LT), new[] { typeof(string), typeof(string) })]
internal static class Patch_LT_2
{
    [HarmonyPostfix]
    internal static void Postfix(ref string __result)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        __result = NameDatabase.Sweep(__result);
    }
}

[HarmonyPatch(typeof(MyFormBase), nameof(MyFormBase.LT), new[] { typeof(string), typeof(long) })]
internal static class Patch_LT_3
{
    [HarmonyPostfix]
    internal static void Postfix(ref string __result)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        __result = NameDatabase.Sweep(__result);
    }
}

// Messages (GameForm.AddMessage) - the text is swept before the game handles it.
[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddMessage), new[] { typeof(string) })]
internal static class Patch_AddMessage_1
{
    [HarmonyPrefix]
    internal static void Prefix(ref string TText)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        // Rewrites the message before the original method receives it.
        TText = NameDatabase.Sweep(TText);
    }
}

[HarmonyPatch(typeof(GameForm), nameof(GameForm.AddMessage), new[] { typeof(string), typeof(int) })]
internal static class Patch_AddMessage_2
{
    [HarmonyPrefix]
    internal static void Prefix(ref string TText)
    {
        if (!Plugin.CfgMasterEnable.Value) return;
        TText = NameDatabase.Sweep(TText);
    }
}
