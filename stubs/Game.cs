// Stand-in for the game's own form.GameForm and form.MyFormBase: plain tables that the Add methods
// fill, the message list, and LT with no translation table. Parameter names are the ones the
// plug-in's Harmony prefixes bind by; NoInlining keeps every call going through the patches.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Il2CppInterop.Runtime.InteropTypes.Arrays;

namespace form
{
    public class MyFormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LT(string text) => text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LT(string text, string TArg) => text.Replace("{0}", TArg);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string LT(string text, long TNum) => text.Replace("{0}", TNum.ToString());
    }

    public class GameForm : MyFormBase
    {
        private const int Slots = 100;

        public static Il2CppStringArray HardName = new(Slots);
        public static Il2CppStringArray HardCompany = new(Slots);
        public static Il2CppStringArray GameHardName = new(Slots);
        public static Il2CppStringArray MakerName_ = new(Slots);
        public static Il2CppStringArray SyainName = new(Slots);
        public static Il2CppStringArray SyainMiniName = new(Slots);
        public static Il2CppStringArray TaisyoCorpName = new(Slots);
        public static Il2CppStringArray TaisyoCorpMaker = new(Slots);
        public static Il2CppStringArray CPUName = new(Slots);
        public static Il2CppStringArray MediaName = new(Slots);

        /// <summary>Every message the game was given, in order.</summary>
        public static List<string> Messages = new();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddHard(int TPoint, string TName) => HardName[TPoint] = TName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddMaker(int TPoint, string TName) => MakerName_[TPoint] = TName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddSyain(int TPoint, int TSyurui, string TName, string TMiniName)
        {
            SyainName[TPoint] = TName;
            SyainMiniName[TPoint] = TMiniName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddTaisyoCorp(string TName, string TMaker)
        {
            var slot = NextFree(TaisyoCorpName);
            TaisyoCorpName[slot] = TName;
            TaisyoCorpMaker[slot] = TMaker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddCPU(string TName) => CPUName[NextFree(CPUName)] = TName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddMedia(string TName) => MediaName[NextFree(MediaName)] = TName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddMessage(string TText) => Messages.Add(TText);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddMessage(string TText, int TType) => Messages.Add(TText);

        private static int NextFree(Il2CppStringArray table)
        {
            var slot = 0;
            while (table[slot] != null) slot++;
            return slot;
        }
    }
}
