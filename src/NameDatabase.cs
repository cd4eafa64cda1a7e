/*
 * Maps the game's parody names from the NameData tables to replacement names in three ways: by
 * numeric id, by exact string, and by substring rewriting of arbitrary text. Rebuild fills every
 * lookup table from NameData according to the Plugin settings. For each replacement it uses the
 * user's non-empty entry in Overrides, keyed by category and Jp name, when one exists.
 * LoadOverrides, SaveOverrides and SeedDefaultOverrides move Overrides between memory and a JSON
 * file at OverridesPath. None of them refreshes the tables, so Rebuild must run afterwards, as
 * ResetToDefaults does.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace GDSRealWorldOverhaul
{
    public static class NameDatabase
    {
        /// <summary>
        /// When the sweep cache reaches this many entries it is emptied as a whole rather than
        /// evicting single entries.
        /// </summary>
        private const int SweepCacheCap = 8192;
        /// <summary>
        /// Passed straight to the System.IO file calls in LoadOverrides and SaveOverrides, so it
        /// must be set before either runs.
        /// </summary>
        public static string OverridesPath;

        public static readonly Dictionary<int, string> ConsoleById = new Dictionary<int, string>();
        public static readonly Dictionary<int, string> MakerById = new Dictionary<int, string>();
        /// <summary>
        /// Outsourcing rows are stored here too, with the same string in both slots; an id present
        /// in both tables keeps the outsourcing entry because it is written later.
        /// </summary>
        public static readonly Dictionary<int, (string Full, string Mini)> StaffById =
            new Dictionary<int, (string, string)>();

        /// <summary>
        /// Gets an entry only when MapString is called with intoLt, so the literal English outlet
        /// names reach AnyParodyToReal and the sweep but not this table.
        /// </summary>
        public static readonly Dictionary<string, string> LtExact =
            new Dictionary<string, string>(StringComparer.Ordinal);
        public static readonly Dictionary<string, string> AnyParodyToReal =
            new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Filled through the indexer rather than MapString, so a later row with the same key
        /// replaces an earlier one.
        /// </summary>
        public static readonly Dictionary<string, string> TaisyoName =
            new Dictionary<string, string>(StringComparer.Ordinal);
        public static readonly Dictionary<string, string> TaisyoMaker =
            new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Sorted by descending parody length at the end of Rebuild, and Sweep applies the pairs in
        /// that order.
        /// </summary>
        private static readonly List<(string Parody, string Real)> SweepPairs =
            new List<(string, string)>();
        private static readonly Dictionary<string, string> SweepCache =
            new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Maps a category name to a table from Jp key to replacement; an empty value means the
        /// built-in name is used, both in Rebuild and in GetEffective.
        /// </summary>
        public static readonly Dictionary<string, Dictionary<string, string>> Overrides =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);
        /// <summary>
        /// Serializes Rebuild and every read or write of SweepCache.
        /// </summary>
        private static readonly object Gate = new object();

        public const string CatConsoles = "Consoles";
        public const string CatMakers = "Makers";
        public const string CatStaff = "Staff";
        public const string CatStaffMini = "StaffMini";
        public const string CatOutsourcing = "Outsourcing";
        public const string CatAwardCompanies = "AwardCompanies";
        public const string CatAwardTitles = "AwardTitles";
        public const string CatConsoleParts = "ConsoleParts";

        /// <summary>
        /// These all fail for every id and key after a Rebuild with the master switch off, because
        /// the tables are then left empty.
        /// </summary>
        public static bool TryConsole(int id, out string real) => ConsoleById.TryGetValue(id, out real);
        public static bool TryMaker(int id, out string real) => MakerById.TryGetValue(id, out real);
        public static bool TryStaff(int id, out (string Full, string Mini) pair) => StaffById.TryGetValue(id, out pair);
        public static bool TryLt(string key, out string real) => LtExact.TryGetValue(key, out real);
        public static bool TryAny(string parody, out string real) => AnyParodyToReal.TryGetValue(parody, out real);

        /// <summary>
        /// Replacements are applied one after another, so a later pair can match text produced by
        /// an earlier one. With pairs "AB"-&gt;"X" and "A"-&gt;"Y", the input "ABA" becomes "XA"
        /// and then "XY".
        /// </summary>
        public static string Sweep(string s)
        {
            // The setting is checked on every call, so turning the deep sweep off takes effect
            // without a Rebuild.
            if (string.IsNullOrEmpty(s) || !Plugin.CfgDeepTextSweep.Value || SweepPairs.Count == 0)
                return s;
            string cached;
            lock (Gate)
            {
                if (SweepCache.TryGetValue(s, out cached))
                    return cached;
            }
            // Only the cache access is done under the lock; the rewriting itself runs outside it.
            var cur = s;
            for (var i = 0; i < SweepPairs.Count; i++)
            {
                var p = SweepPairs[i];
                // The Contains test skips the Replace call for pairs that do not occur in the
                // text.
                if (cur.Contains(p.Parody))
                    cur = cur.Replace(p.Parody, p.Real);
            }
            lock (Gate)
            {
                // With a cap of 8192, the next distinct input empties the cache first, so the
                // cache starts again from that single entry.
                if (SweepCache.Count >= SweepCacheCap)
                    SweepCache.Clear();          
                // Keyed by the original input, so repeating the same string returns the stored
                // result without rescanning.
                SweepCache[s] = cur;
            }
            return cur;
        }

        public static void Rebuild()
        {
            // Follows the same rule as GetEffective: an override is used only when it is
            // non-empty, otherwise the default is returned.
            string Ov(string cat, string key, string def)
            {
                if (Overrides.TryGetValue(cat, out var d) && key != null && d.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v))
                    return v;
                return def;
            }

            lock (Gate)
            {
                // Everything is cleared before the master switch is checked, so when the switch is
                // off all tables are empty and Sweep returns its input unchanged.
                ConsoleById.Clear(); MakerById.Clear(); StaffById.Clear();
                LtExact.Clear(); AnyParodyToReal.Clear();
                TaisyoName.Clear(); TaisyoMaker.Clear();
                SweepPairs.Clear(); SweepCache.Clear();

                if (!Plugin.CfgMasterEnable.Value)
                    return;

                var maxLen = Plugin.CfgMaxNameLength.Value;
                var sweepSeen = new HashSet<string>(StringComparer.Ordinal);

                // A length of zero or less disables truncation. With maxLen 10, a 14-character
                // name keeps its first 10 characters; null passes through unchanged.
                string Fit(string s) => (maxLen > 0 && s != null && s.Length > maxLen) ? s.Substring(0, maxLen) : s;

                // The first mapping for a parody wins in LtExact, AnyParodyToReal and the sweep.
                // Empty strings and names that map to themselves are skipped, which also drops
                // rows whose En is null.
                void MapString(string parody, string real, bool intoLt, bool intoSweep)
                {
                    if (string.IsNullOrEmpty(parody) || string.IsNullOrEmpty(real) || parody == real)
                        return;
                    if (intoLt && !LtExact.ContainsKey(parody))
                        LtExact[parody] = real;
                    if (!AnyParodyToReal.ContainsKey(parody))
                        AnyParodyToReal[parody] = real;
                    if (intoSweep && sweepSeen.Add(parody))
                        SweepPairs.Add((parody, real));
                }

                if (Plugin.CfgReplaceConsoles.Value)
                {
                    // Unlike the string tables, ConsoleById is written with the indexer, so a
                    // duplicate id keeps the last row.
                    foreach (var row in NameData.Consoles)
                    {
                        var r = Fit(Ov(CatConsoles, row.Jp, row.Real));
                        ConsoleById[row.Id] = r;
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                    }
                    // These are parallel arrays read by the same index, so the targets array must
                    // be at least as long as the aliases. Aliases bypass Ov, so overrides do not
                    // change them.
                    for (var i = 0; i < NameData.ConsoleEnAliases.Length; i++)
                        MapString(NameData.ConsoleEnAliases[i], Fit(NameData.ConsoleEnAliasTargets[i]), true, true);
                }

                if (Plugin.CfgReplaceCompanies.Value)
                {
                    foreach (var row in NameData.Makers)
                    {
                        var r = Fit(Ov(CatMakers, row.Jp, row.Real));
                        MakerById[row.Id] = r;
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                        TaisyoMaker[row.Jp] = r;
                        // The Jp name is used as a key directly, while En is added only when
                        // present.
                        if (row.En != null) TaisyoMaker[row.En] = r;
                    }
                }

                if (Plugin.CfgReplaceStaff.Value)
                {
                    foreach (var row in NameData.Staff)
                    {
                        var r = Fit(Ov(CatStaff, row.Jp, row.Real));
                        // Short names are keyed by the full name: rows 30 and 31 share the short name 木下.
                        var rm = Fit(Ov(CatStaffMini, row.Jp, row.RealMini));
                        StaffById[row.Id] = (r, rm);
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                        // The short name goes into the exact-match tables but not the sweep, so
                        // short names are not rewritten inside longer text.
                        MapString(row.JpMini, rm, true, false);
                    }
                }

                if (Plugin.CfgReplaceOutsourcing.Value)
                {
                    foreach (var row in NameData.Outsourcing)
                    {
                        var r = Fit(Ov(CatOutsourcing, row.Jp, row.Real));
                        StaffById[row.Id] = (r, r);
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                    }
                }

                if (Plugin.CfgReplaceAwardCompanies.Value)
                {
                    foreach (var row in NameData.AwardCompanies)
                    {
                        var r = Fit(Ov(CatAwardCompanies, row.Jp, row.Real));
                        TaisyoMaker[row.Jp] = r;
                        if (row.En != null) TaisyoMaker[row.En] = r;
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                    }
                    // These aliases are written both to TaisyoMaker and through MapString, and,
                    // like the console aliases, they ignore overrides.
                    for (var i = 0; i < NameData.AwardCompanyEnAliases.Length; i++)
                    {
                        var parody = NameData.AwardCompanyEnAliases[i];
                        var r = Fit(NameData.AwardCompanyEnAliasTargets[i]);
                        TaisyoMaker[parody] = r;
                        MapString(parody, r, true, true);
                    }
                }

                if (Plugin.CfgReplaceAwardTitles.Value)
                {
                    foreach (var row in NameData.AwardTitles)
                    {
                        var r = Fit(Ov(CatAwardTitles, row.Jp, row.Real));
                        TaisyoName[row.Jp] = r;
                        MapString(row.Jp, r, true, true);
                    }
                }

                if (Plugin.CfgReplaceConsoleParts.Value)
                {
                    foreach (var row in NameData.CpuParts)
                    {
                        var r = Fit(Ov(CatConsoleParts, row.Jp, row.Real));
                        MapString(row.Jp, r, true, true);
                        MapString(row.En, r, true, true);
                    }
                }

                if (Plugin.CfgReplaceReviewOutlets.Value)
                {
                    // Outlet names come from settings rather than from NameData or Overrides, and
                    // an empty setting leaves that outlet unmapped.
                    var review = Plugin.CfgReviewHeaderName.Value;
                    var news = Plugin.CfgNewsMagazineName.Value;
                    if (!string.IsNullOrEmpty(review))
                    {
                        MapString(NameData.Key_ReviewHeaderA, review, true, true);
                        MapString(NameData.Key_ReviewHeaderB, review, true, true);
                    }
                    if (!string.IsNullOrEmpty(news))
                    {
                        // Both of these stay out of the sweep and match only exactly. With news
                        // "X", the Latest key maps to "X - Latest Issue".
                        MapString(NameData.Key_NewsMagazineTrail, news + " ", true, false);
                        MapString(NameData.Key_NewsMagazineLatest, news + " - Latest Issue", true, false);
                        MapString(NameData.Key_NewsMagazine, news, true, true);
                        // With intoLt false, these literal names are rewritten only by the sweep
                        // and AnyParodyToReal.
                        MapString("Game Guy Magazine", news, false, true);
                        MapString("Pico Gamer Magazine", news, false, true);
                    }
                    if (Plugin.CfgReplaceKairoNews.Value && !string.IsNullOrEmpty(Plugin.CfgKairoNewsName.Value))
                    {
                        MapString(NameData.Key_KairoNews, Plugin.CfgKairoNewsName.Value, true, true);
                        MapString("Kairo News", Plugin.CfgKairoNewsName.Value, false, true);
                    }
                }

                // Putting longer parodies first means a name that contains a shorter parody is
                // replaced as a whole. Names of equal length have no fixed order, because
                // List.Sort is unstable.
                SweepPairs.Sort((a, b) => b.Parody.Length.CompareTo(a.Parody.Length));
            }
        }

        /// <summary>
        /// An empty key is ignored and a null value is stored as empty, which Rebuild reads as "use
        /// the built-in name". A category table is created on its first use.
        /// </summary>
        public static void SetOverride(string category, string parodyKey, string value)
        {
            if (string.IsNullOrEmpty(parodyKey)) return;
            if (!Overrides.TryGetValue(category, out var d))
            {
                d = new Dictionary<string, string>(StringComparer.Ordinal);
                Overrides[category] = d;
            }
            d[parodyKey] = value ?? string.Empty;
        }

        public static string GetEffective(string category, string parodyKey, string def)
        {
            if (Overrides.TryGetValue(category, out var d) && parodyKey != null &&
                d.TryGetValue(parodyKey, out var v) && !string.IsNullOrEmpty(v))
                return v;
            return def;
        }

        /// <summary>
        /// A missing file is seeded from the built-in names and written out at once, so users
        /// always get an editable file. Returns false when the file could not be read.
        /// </summary>
        public static bool LoadOverrides()
        {
            try
            {
                // The method returns true here even if SaveOverrides fails, since its result is
                // not checked.
                if (!System.IO.File.Exists(OverridesPath))
                {
                    SeedDefaultOverrides();
                    SaveOverrides();
                    return true;
                }
                using var doc = JsonDocument.Parse(System.IO.File.ReadAllText(OverridesPath, Encoding.UTF8));
                // The old entries are cleared only after parsing succeeds. On any error the catch
                // seeds the built-in names, so an unreadable file never leaves the previous
                // overrides in memory.
                Overrides.Clear();
                foreach (var cat in doc.RootElement.EnumerateObject())
                {
                    // The "_readme" entry written by SaveOverrides is a string, so it is skipped
                    // here. Non-string values inside a category are dropped as well.
                    if (cat.Value.ValueKind != JsonValueKind.Object) continue;
                    var d = new Dictionary<string, string>(StringComparer.Ordinal);
                    foreach (var kv in cat.Value.EnumerateObject())
                    {
                        if (kv.Value.ValueKind == JsonValueKind.String)
                            d[kv.Name] = kv.Value.GetString();
                    }
                    // Unknown category names are kept and saved back, but Rebuild looks up only
                    // the eight Cat constants.
                    Overrides[cat.Name] = d;
                }
                Plugin.Logger.LogInfo("Loaded name overrides from " + OverridesPath);
                return true;
            }
            catch (Exception ex)
            {
                Plugin.Logger.LogWarning("Could not load overrides (" + ex.Message + ") - using built-in defaults.");
                SeedDefaultOverrides();
                return false;
            }
        }

        /// <summary>
        /// Returns false when the file could not be written.
        /// </summary>
        public static bool SaveOverrides()
        {
            try
            {
                var opts = new JsonWriterOptions { Indented = true };
                // The JSON is built in memory and written in a single call, so a failure while
                // serializing leaves the existing file untouched.
                using var ms = new System.IO.MemoryStream();
                using (var writer = new Utf8JsonWriter(ms, opts))
                {
                    writer.WriteStartObject();
                    writer.WriteString("_readme", "GDS Real World Overhaul - per-name overrides. Edit any value on the right-hand side, save, then press Apply in the in-game GUI (default F6) or restart the game. by JalvaRix (MelvaTec)");
                    foreach (var cat in Overrides)
                    {
                        writer.WritePropertyName(cat.Key);
                        writer.WriteStartObject();
                        foreach (var kv in cat.Value)
                            writer.WriteString(JsonEncodedText.Encode(kv.Key, JavaScriptEncoder.UnsafeRelaxedJsonEscaping), kv.Value);
                        writer.WriteEndObject();
                    }
                    writer.WriteEndObject();
                }
                System.IO.File.WriteAllBytes(OverridesPath, ms.ToArray());
                Plugin.Logger.LogInfo("Saved name overrides to " + OverridesPath);
                return true;
            }
            catch (Exception ex)
            {
                Plugin.Logger.LogError("Could not save overrides: " + ex.Message);
                return false;
            }
        }

        public static void SeedDefaultOverrides()
        {
            // Replaces every override with the built-in name. Short staff names are keyed by the
            // full Jp name and seeded only when JpMini is non-empty.
            Overrides.Clear();
            foreach (var r in NameData.Consoles) SetOverride(CatConsoles, r.Jp, r.Real);
            foreach (var r in NameData.Makers) SetOverride(CatMakers, r.Jp, r.Real);
            foreach (var r in NameData.Staff)
            {
                SetOverride(CatStaff, r.Jp, r.Real);
                if (!string.IsNullOrEmpty(r.JpMini)) SetOverride(CatStaffMini, r.Jp, r.RealMini);
            }
            foreach (var r in NameData.Outsourcing) SetOverride(CatOutsourcing, r.Jp, r.Real);
            foreach (var r in NameData.AwardCompanies) SetOverride(CatAwardCompanies, r.Jp, r.Real);
            foreach (var r in NameData.AwardTitles) SetOverride(CatAwardTitles, r.Jp, r.Real);
            foreach (var r in NameData.CpuParts) SetOverride(CatConsoleParts, r.Jp, r.Real);
        }

        public static void ResetToDefaults()
        {
            // Rebuild runs even when the save fails, so the built-in names apply in memory
            // regardless of the file.
            SeedDefaultOverrides();
            SaveOverrides();
            Rebuild();
        }
    }
}
