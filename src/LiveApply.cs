/*
 * Rewrites, in place, the name strings already held in ten GameForm arrays. ReapplyAll passes each
 * array to Remap, which swaps any entry that NameDatabase.TryAny maps to a different string. Remap
 * returns how many entries it changed, and ReapplyAll sums these into one log line.
 */
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace GDSRealWorldOverhaul;

/// <summary>
/// Re-runs the name substitution on the name tables that GameForm has already populated,
/// so that enabling the overlay mid-game also covers names that are already loaded.
/// </summary>
public static class LiveApply
{
    public static void ReapplyAll()
    {
        // When the master switch is off, nothing is touched or logged.
        if (!Plugin.CfgMasterEnable.Value) return;

        int n = 0;
        n += Remap(form.GameForm.HardName);
        n += Remap(form.GameForm.HardCompany);
        n += Remap(form.GameForm.GameHardName);
        n += Remap(form.GameForm.MakerName_);
        n += Remap(form.GameForm.SyainName);
        n += Remap(form.GameForm.SyainMiniName);
        n += Remap(form.GameForm.TaisyoCorpName);
        n += Remap(form.GameForm.TaisyoCorpMaker);
        n += Remap(form.GameForm.CPUName);
        n += Remap(form.GameForm.MediaName);
        Plugin.Logger.LogInfo($"[LiveApply] rewrote {n} live name entries.");
    }

    private static int Remap(Il2CppStringArray? arr)
    {
        int n = 0;
        try
        {
            // A missing table counts as zero rewrites.
            if (arr == null) return 0;
            int len = arr.Length;
            for (int i = 0; i < len; i++)
            {
                string? s = arr[i];
                if (s is null || s.Length == 0) continue;
                // The repl != s test keeps lookups that return the same text out of the logged
                // total.
                if (NameDatabase.TryAny(s, out string repl) && repl != s)
                {
                    arr[i] = repl;
                    n++;
                }
            }
        }
        catch (System.Exception e)
        {
            // An exception ends only this array, keeping earlier rewrites and their count.
            Plugin.Logger.LogDebug($"[LiveApply] skipped an array: {e.Message}");
        }
        return n;
    }
}
