/*
 * Boots the mod inside BepInEx's IL2CPP host: Load binds every config entry, resolves the window
 * hotkey, points the name database at an override file in the BepInEx config folder, loads those
 * overrides and builds the name maps. It then applies the Harmony patches in this assembly and
 * attaches the in-game window component. The config entries are static, so patches and the window
 * can read settings without a Plugin reference. After startup, a change outside the GUI section
 * rebuilds the database and reapplies names live, while a GUI change only re-reads the hotkey.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using Il2CppInterop.Runtime.Injection;
using UnityEngine;

namespace GDSRealWorldOverhaul
{
    [BepInPlugin(Guid, Name, Version)]
    public class Plugin : BasePlugin
    {
        /// <summary>
        /// Used as both the BepInEx plugin id and the Harmony id in Load, so UnpatchSelf in Unload
        /// removes exactly the patches created under it.
        /// </summary>
        public const string Guid = "jalvarix.gds.realworldoverhaul";
        public const string Name = "GDS Real World Overhaul";
        public const string Version = "1.0.1";

        /// <summary>
        /// Static copy of BasePlugin.Log, set in Load so other classes can log through
        /// Plugin.Logger; it is null until Load runs.
        /// </summary>
        internal static ManualLogSource Logger;
        /// <summary>
        /// Set first thing in Load; SaveConfigFile dereferences it, so calling that method before
        /// Load throws a NullReferenceException.
        /// </summary>
        internal static Plugin Instance;

        // ---------------- Config ----------------
        internal static ConfigEntry<bool> CfgMasterEnable;
        /// <summary>
        /// These category switches all default to true. Flipping one raises SettingChanged, and
        /// OnSettingChanged then rebuilds and reapplies the names.
        /// </summary>
        internal static ConfigEntry<bool> CfgReplaceConsoles;
        internal static ConfigEntry<bool> CfgReplaceCompanies;
        internal static ConfigEntry<bool> CfgReplaceStaff;
        internal static ConfigEntry<bool> CfgReplaceOutsourcing;
        internal static ConfigEntry<bool> CfgReplaceAwardCompanies;
        internal static ConfigEntry<bool> CfgReplaceAwardTitles;
        internal static ConfigEntry<bool> CfgReplaceReviewOutlets;
        internal static ConfigEntry<bool> CfgReplaceConsoleParts;
        internal static ConfigEntry<bool> CfgDeepTextSweep;
        /// <summary>
        /// Bind returns whatever the file holds, so these texts can be empty or of any length
        /// despite the recommended lengths in their descriptions.
        /// </summary>
        internal static ConfigEntry<string> CfgReviewHeaderName;
        internal static ConfigEntry<string> CfgNewsMagazineName;
        internal static ConfigEntry<bool> CfgReplaceKairoNews;
        internal static ConfigEntry<string> CfgKairoNewsName;
        /// <summary>
        /// Stored as text and turned into GuiKey by ParseHotkey, so an unknown key name falls back
        /// to F6 instead of breaking binding.
        /// </summary>
        internal static ConfigEntry<string> CfgGuiHotkey;
        internal static ConfigEntry<float> CfgGuiScale;
        internal static ConfigEntry<bool> CfgGuiStartsVisible;
        internal static ConfigEntry<int> CfgMaxNameLength;
        internal static ConfigEntry<bool> CfgLogReplacements;

        /// <summary>
        /// Starts at F6 so the key is usable before ParseHotkey runs; every successful parse
        /// overwrites it.
        /// </summary>
        internal static KeyCode GuiKey = KeyCode.F6;

        /// <summary>
        /// Stays null if Load fails before the Harmony instance is created, which the
        /// null-conditional in Unload tolerates.
        /// </summary>
        private Harmony _harmony;

        public override void Load()
        {
            Instance = this;
            Logger = Log;

            // With auto-save off, the many Bind calls and later value changes do not each rewrite
            // the file. The file is written only by the explicit Save below and by SaveConfigFile.
            Config.SaveOnConfigSet = false;
            BindConfig();
            // Must follow BindConfig because it reads CfgGuiHotkey.Value, which has no entry until
            // bound.
            ParseHotkey();

            // Set before LoadOverrides so the overrides are read from the BepInEx config folder.
            NameDatabase.OverridesPath = System.IO.Path.Combine(Paths.ConfigPath, "GDSRealWorldOverhaul.RealNameOverrides.json");

            // Overrides are loaded before Rebuild so the first build of the maps can include them.
            NameDatabase.LoadOverrides();
            NameDatabase.Rebuild();

            _harmony = new Harmony(Guid);
            _harmony.PatchAll(Assembly.GetExecutingAssembly());

            // An injected component type must be registered with the IL2CPP runtime before
            // AddComponent can create it, so these two lines cannot swap order.
            ClassInjector.RegisterTypeInIl2Cpp<OverhaulGUI>();
            AddComponent<OverhaulGUI>();

            // The handler is attached after all binding, just before the first save. Defaults
            // written during Load therefore never trigger a rebuild or a reapply.
            Config.SettingChanged += OnSettingChanged;
            // Writes the file once with every bound entry, including defaults for keys missing
            // from an existing file.
            Config.Save();

            // Reports the map size after the initial Rebuild; a count of zero shows the maps came
            // out empty.
            Logger.LogInfo(
                $"{Name} v{Version} loaded - {NameDatabase.AnyParodyToReal.Count} parody names mapped across " +
                $"consoles, companies, staff, outsourcing, awards and outlets. Press {CfgGuiHotkey.Value} " +
                $"in-game for the config window. by JalvaRix (MelvaTec)");
        }

        public override bool Unload()
        {
            // The null-conditional covers a Load that never reached Harmony creation.
            _harmony?.UnpatchSelf();
            // Detaching stops setting changes after unload from triggering a rebuild or reapply.
            Config.SettingChanged -= OnSettingChanged;
            return true;
        }

        /// <summary>
        /// Needed because SaveOnConfigSet is off; changed values stay in memory only until this is
        /// called.
        /// </summary>
        internal static void SaveConfigFile() => Instance.Config.Save();

        /// <summary>
        /// Runs for every setting change made after Load. For example, toggling "Replace staff"
        /// falls in "2. Categories", so the maps are rebuilt and reapplied. Changing "Window scale"
        /// falls in "4. GUI" and only re-parses the hotkey.
        /// </summary>
        private void OnSettingChanged(object sender, SettingChangedEventArgs e)
        {
            // The literal must match the section string in BindConfig exactly. If either is
            // renamed, GUI changes fall through to a full rebuild and reapply.
            if (e.ChangedSetting.Definition.Section == "4. GUI")
            {
                ParseHotkey();
                return;
            }

            // Rebuild comes before ReapplyAll so the reapply works from maps that reflect the new
            // settings.
            NameDatabase.Rebuild();
            LiveApply.ReapplyAll();
        }

        private void ParseHotkey()
        {
            // Parsing ignores case, so "f7" and "F7" both give KeyCode.F7. Enum.TryParse also
            // accepts a numeric string and succeeds even when no KeyCode has that value.
            if (System.Enum.TryParse(CfgGuiHotkey.Value, true, out KeyCode key))
                GuiKey = key;
            else
            {
                // For example, "Fsix" logs this warning and resets GuiKey to F6, replacing any key
                // from an earlier successful parse.
                Logger.LogWarning($"Unknown hotkey '{CfgGuiHotkey.Value}' - falling back to F6. " +
                                  $"Valid values are UnityEngine.KeyCode names, e.g. F6, F7, Home, Insert.");
                GuiKey = KeyCode.F6;
            }
        }

        /// <summary>
        /// Section and key strings are the lookup keys in the config file. Renaming one makes Bind
        /// create a fresh entry with its default, and the value stored under the old name is no
        /// longer read.
        /// </summary>
        private void BindConfig()
        {
            // Bind returns the value already in the file when the key exists and the given default
            // otherwise.
            CfgMasterEnable = Config.Bind(
                "1. General",
                "Master enable",
                true,
                "The big switch. ON = every enabled category below shows real-world names. " +
                "OFF = the whole mod goes dormant and the game is 100% vanilla parody names again. " +
                "Safe to flip at any time, even mid-save - names are cosmetic and never stored logic. " +
                "[true / false] [Default: true]");

            CfgReplaceConsoles = Config.Bind(
                "2. Categories",
                "Replace consoles",
                true,
                "The 25 platforms you develop games for. IES becomes NES, PlayStatus becomes PlayStation, " +
                "Whoops becomes Wii, and so on. Gameplay impact: none - release years, license fees and " +
                "market shares are untouched, only the label on the box changes. " +
                "[true / false] [Default: true]");

            CfgReplaceCompanies = Config.Bind(
                "2. Categories",
                "Replace companies",
                true,
                "The 6 platform holders shown on the license screen and in hardware news: " +
                "Intendro->Nintendo, Senga->Sega, Sonny->Sony, Microx->Microsoft, Nipon->NEC, " +
                "Karoi Soft->Kairosoft. Gameplay impact: none. " +
                "[true / false] [Default: true]");

            CfgReplaceStaff = Config.Bind(
                "2. Categories",
                "Replace staff",
                true,
                "All 45 hireable and secret employees become real game-industry legends and the real " +
                "people they parody: Gilly Bates->Bill Gates, Stephen Jobson->Steve Jobs, " +
                "Shigeto Minamoto->Shigeru Miyamoto, Sandy Claus->Satoru Iwata... " +
                "Salaries, stats, levels and unlock conditions are exactly the same people underneath - " +
                "only the name tag changes. " +
                "[true / false] [Default: true]");

            CfgReplaceOutsourcing = Config.Bind(
                "2. Categories",
                "Replace outsourcing",
                true,
                "The 18 contract writers, designers and musicians you can hire per-project become their " +
                "real-world counterparts: B. Toven->Beethoven, Kim Poster->Akira Toriyama, " +
                "Milk Puddingsky->Nobuo Uematsu. Prices and quality unchanged. " +
                "[true / false] [Default: true]");

            CfgReplaceAwardCompanies = Config.Bind(
                "2. Categories",
                "Replace award publishers",
                true,
                "The 10 rival publishers at the yearly Global Game Awards: Round Phoenix->Square Enix, " +
                "Campcon->Capcom, Muxxis->Maxis and friends. Gameplay impact: none - your odds of winning " +
                "are unaffected. " +
                "[true / false] [Default: true]");

            CfgReplaceAwardTitles = Config.Bind(
                "2. Categories",
                "Replace award games",
                true,
                "The 54 rival games competing against yours at the awards become the classics they " +
                "parody: Dragon Quest, Final Fantasy, Street Fighter II, Pokemon Blue, Sonic the Hedgehog... " +
                "Gameplay impact: none. " +
                "[true / false] [Default: true]");

            CfgReplaceReviewOutlets = Config.Bind(
                "2. Categories",
                "Replace review outlets",
                true,
                "Renames the review header and the in-game news magazine (Game Guy Magazine) after the " +
                "real outlet the game parodies. The four review judges themselves are anonymous in the " +
                "game's data (a faithful nod to Famitsu's Cross Review), so there are no judge names to " +
                "replace - the outlet branding is the whole enchilada. " +
                "[true / false] [Default: true]");

            CfgReplaceConsoleParts = Config.Bind(
                "2. Categories",
                "Replace console parts",
                true,
                "On the build-your-own-console screen, the joke 'Potato Chip' CPU becomes the gloriously " +
                "real 'Cell Chip'. Cartridges, CD-ROM, DVD-ROM and Blu-ray are already real and stay put. " +
                "Gameplay impact: none - part costs and dev points unchanged. " +
                "[true / false] [Default: true]");

            CfgDeepTextSweep = Config.Bind(
                "2. Categories",
                "Deep text sweep",
                true,
                "Also fixes parody names INSIDE full sentences - news stories, fan mail, sales reports and " +
                "award announcements - so no stray 'PlayStatus' ever sneaks into a headline. Each unique " +
                "sentence is processed once and cached, so the cost is effectively zero after the first " +
                "look. Turn off only if you suspect a text glitch and want to compare. " +
                "[true / false] [Default: true]");

            CfgReviewHeaderName = Config.Bind(
                "3. Review and news outlets",
                "Review header name",
                "Famitsu Review",
                "The banner shown when your finished game gets scored by the four judges. The vanilla " +
                "screen is a parody of Famitsu's Cross Review (four judges, 10 points each, 40/40 = Hall " +
                "of Fame), so 'Famitsu Review' is the faithful default. Any text you like, roughly 3-24 " +
                "characters recommended so it fits the banner. [Default: Famitsu Review]");

            CfgNewsMagazineName = Config.Bind(
                "3. Review and news outlets",
                "News magazine name",
                "Famitsu",
                "The in-game games-press magazine (vanilla: 'Game Guy Magazine' / JP 'Pico Gamer Magazine' " +
                "- a Famitsu parody). Shown in news popups and the magazine's own feature stories. " +
                "Roughly 3-20 characters recommended. [Default: Famitsu]");

            // Defaults to false, unlike the category switches, and only this switch decides
            // whether the name below is used.
            CfgReplaceKairoNews = Config.Bind(
                "3. Review and news outlets",
                "Replace Kairo News",
                false,
                "'Kairo News' is Kairosoft's real news ticker - it's not a parody, so it stays by default. " +
                "Flip this ON if you'd rather it read as a real outlet of your choosing below. " +
                "[true / false] [Default: false]");

            CfgKairoNewsName = Config.Bind(
                "3. Review and news outlets",
                "Kairo News becomes",
                "GameSpot News",
                "Only used when 'Replace Kairo News' is ON. Roughly 3-20 characters recommended. " +
                "[Default: GameSpot News]");

            CfgGuiHotkey = Config.Bind(
                "4. GUI",
                "Window hotkey",
                "F6",
                "Key that opens/closes the in-game config window. Any UnityEngine.KeyCode name works: " +
                "F1-F12, Home, End, Insert, BackQuote... Pick something Game Dev Story doesn't use (it's " +
                "mouse-driven, so function keys are all safe). [Default: F6]");

            // A ConfigDescription is used here so that an AcceptableValueRange can be attached;
            // BepInEx clamps values outside 0.5 to 2.0 into that range.
            CfgGuiScale = Config.Bind(
                "4. GUI",
                "Window scale",
                1.0f,
                new ConfigDescription(
                    "Size multiplier for the config window. 1.0 = normal, 1.5 = big and comfy on a TV, " +
                    "0.75 = compact for small laptop screens. [Range: 0.5 - 2.0] [Default: 1.0]",
                    new AcceptableValueRange<float>(0.5f, 2.0f)));

            // Read only at startup by the window, so changing it takes effect on the next launch.
            CfgGuiStartsVisible = Config.Bind(
                "4. GUI",
                "GUI starts visible",
                false,
                "ON = the config window opens automatically when the game boots - handy the very first " +
                "time, or as a fallback if your keyboard hotkey isn't being picked up. [true / false] " +
                "[Default: false]");

            // BepInEx clamps values into 0 to 32. Per the description, 0 turns trimming off and 14
            // trims replacements to 14 characters.
            CfgMaxNameLength = Config.Bind(
                "5. Advanced",
                "Max name length",
                0,
                new ConfigDescription(
                    "Safety trim for tight menus. 0 = never trim (default - almost everything fits fine). " +
                    "If a long name like 'Sonic the Hedgehog' ever looks clipped in a list on your setup, " +
                    "set this to 14 and every replacement gets neatly cut to 14 characters. " +
                    "[Range: 0 - 32, 0 = off] [Default: 0]",
                    new AcceptableValueRange<int>(0, 32)));

            // Like every entry outside "4. GUI", toggling this triggers a full rebuild and reapply
            // through OnSettingChanged.
            CfgLogReplacements = Config.Bind(
                "5. Advanced",
                "Log replacements",
                false,
                "Prints every single rename to the BepInEx console as it happens. Great for verifying " +
                "the mod or reporting an issue; adds console spam and a hair of load time, so leave OFF " +
                "for normal play. [true / false] [Default: false]");
        }
    }
}
