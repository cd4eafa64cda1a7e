/*
 * Checks the plug-in's renaming end to end by driving the stub game directly. Each test builds a
 * Host, which points the config folder at a fresh temporary directory, optionally writes a .cfg or
 * overrides JSON there, empties the game tables and messages, and loads the plug-in. The test then
 * calls the game's Add methods or LT and asserts on the text the tables hold or LT returns, since
 * the patches only show in those results. Some tests set a ConfigEntry's Value mid-test to
 * exercise the reaction to a live setting change. The using disposal unloads the plug-in, restores
 * the console and deletes the folder.
 */
using System.IO;
using System.Text.RegularExpressions;
using form;
using GDSRealWorldOverhaul;
using Xunit;

namespace Tests;

public class PluginTests
{
    [Fact]
    public void Load_writes_every_setting_seeds_the_overrides_and_logs_the_count()
    {
        using var host = new Host();
        // The pattern counts lines that begin with neither '#', '[' nor a line break and carry " =
        // " after a key with no '=', which are the key = value lines Save writes; the ##
        // descriptions and section headers are excluded, so 19 means 19 bound settings.
        Assert.Equal(19, Regex.Matches(File.ReadAllText(host.Cfg), "^[^#\\[\\r\\n][^=\\r\\n]* = ", RegexOptions.Multiline).Count);
        Assert.Contains("\"ﾌﾟﾚｽﾃｰﾀｽ\": \"PlayStation\"", File.ReadAllText(host.Json));
        // The expected count is read from the plug-in's own table, so this line follows that
        // table's size rather than a fixed number.
        Assert.Contains($"loaded - {NameDatabase.AnyParodyToReal.Count} parody names mapped", host.Log);
    }

    [Fact]
    public void Consoles_are_renamed_by_slot_and_by_name()
    {
        using var host = new Host();
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddHard(60, "PlayStatus 2");
        GameForm.AddHard(61, "NEONGEON");
        // A name with no known parody must come back exactly as the game gave it.
        GameForm.AddHard(62, "Homebrew");
        Assert.Equal(new[] { "PlayStation", "PlayStation 2", "Neo Geo", "Homebrew" },
            new[] { GameForm.HardName[5], GameForm.HardName[60], GameForm.HardName[61], GameForm.HardName[62] });
    }

    [Fact]
    public void Makers_are_renamed()
    {
        using var host = new Host();
        GameForm.AddMaker(3, "ソヌィ");
        GameForm.AddMaker(50, "Intendro");
        Assert.Equal("Sony", GameForm.MakerName_[3]);
        Assert.Equal("Nintendo", GameForm.MakerName_[50]);
    }

    [Fact]
    public void Staff_and_contractors_get_full_and_short_names()
    {
        using var host = new Host();
        GameForm.AddSyain(8, 0, "ビルゲイ子", "ビル");
        // An empty short name must come back as the full real name, as slot 84's expectation
        // shows.
        GameForm.AddSyain(84, 2, "米東べん", "");
        // A slot with no row falls back to the name and keeps the game's short name.
        GameForm.AddSyain(99, 0, "Gilly Bates", "GB");
        // Two rows share the short name 木下; each keeps its own.
        GameForm.AddSyain(30, 0, "木下めぐこ", "木下");
        GameForm.AddSyain(31, 0, "木下としお", "木下");
        Assert.Equal(("Bill Gates", "Gates"), (GameForm.SyainName[8], GameForm.SyainMiniName[8]));
        Assert.Equal(("Beethoven", "Beethoven"), (GameForm.SyainName[84], GameForm.SyainMiniName[84]));
        Assert.Equal(("Bill Gates", "GB"), (GameForm.SyainName[99], GameForm.SyainMiniName[99]));
        // Slots 30 and 31 passed the same short name and must end with different ones, so the
        // short name is resolved per slot and not by the text alone.
        Assert.Equal(("Brenda", "Sweeney"), (GameForm.SyainMiniName[30], GameForm.SyainMiniName[31]));
    }

    [Fact]
    public void Award_games_and_publishers_are_renamed()
    {
        using var host = new Host();
        // Both calls go through the stub's first-free-slot search on the emptied tables, so they
        // land in slots 0 and 1; in the second, only the publisher has a known parody.
        GameForm.AddTaisyoCorp("ﾄﾞﾗｶﾞﾝｼｴｽﾄ", "ｴﾆｯｽｳｪｱ社");
        GameForm.AddTaisyoCorp("Own Game", "Watson Games");
        Assert.Equal(("Dragon Quest", "Square Enix"), (GameForm.TaisyoCorpName[0], GameForm.TaisyoCorpMaker[0]));
        Assert.Equal(("Own Game", "Hudson Soft"), (GameForm.TaisyoCorpName[1], GameForm.TaisyoCorpMaker[1]));
    }

    [Fact]
    public void The_joke_cpu_is_renamed_and_real_media_stay()
    {
        using var host = new Host();
        // The CPU and media tables were emptied by Host, so each name lands in slot 0.
        GameForm.AddCPU("ﾎﾟﾃﾄﾁｯﾌﾟ");
        GameForm.AddMedia("CD-ROM");
        Assert.Equal("Cell Chip", GameForm.CPUName[0]);
        Assert.Equal("CD-ROM", GameForm.MediaName[0]);
    }

    [Fact]
    public void LT_maps_exact_keys_and_sweeps_names_inside_sentences()
    {
        using var host = new Host();
        Assert.Equal("PlayStation", MyFormBase.LT("ﾌﾟﾚｽﾃｰﾀｽ"));
        // Longest parody first: "Intendro DM" is replaced whole before "Intendro" can split it.
        Assert.Equal("The Nintendo DS beat the Sega Saturn", MyFormBase.LT("The Intendro DM beat the Uranus"));
        // With the long overload, the stub replaces {0} with 500 after the text has been renamed;
        // in the next line, the string argument must be renamed as well.
        Assert.Equal("Sony sold 500", MyFormBase.LT("Sonny sold {0}", 500L));
        Assert.Equal("Bill Gates joins Sony", MyFormBase.LT("{0} joins Sonny", "Gilly Bates"));
    }

    [Fact]
    public void Short_staff_names_are_exact_only()
    {
        using var host = new Host();
        // The short name maps only when it is the whole text; inside a longer sentence it must be
        // left alone.
        Assert.Equal("Gates", MyFormBase.LT("ビル"));
        Assert.Equal("ビルの上", MyFormBase.LT("ビルの上"));
    }

    [Fact]
    public void Messages_are_swept_before_the_game_keeps_them()
    {
        using var host = new Host();
        GameForm.AddMessage("ｴﾆｯｽｳｪｱ社 ships ﾄﾞﾗｶﾞﾝｼｴｽﾄ");
        // The overload with a type number must be swept as well.
        GameForm.AddMessage("Whoops sales up", 2);
        Assert.Equal(new[] { "Square Enix ships Dragon Quest", "Wii sales up" }, GameForm.Messages);
    }

    [Fact]
    public void Deep_text_sweep_off_leaves_sentences_but_not_exact_keys()
    {
        // Host writes this text as the .cfg, and the stub ConfigFile reads its Key = Value line
        // when the plug-in binds the setting.
        using var host = new Host("[2. Categories]\nDeep text sweep = false\n");
        Assert.Equal("PlayStation", MyFormBase.LT("ﾌﾟﾚｽﾃｰﾀｽ"));
        // With the sweep off, only an exact key is mapped, so a parody inside a sentence must
        // stay.
        Assert.Equal("The Uranus", MyFormBase.LT("The Uranus"));
        GameForm.AddMessage("Whoops sales up");
        Assert.Equal("Whoops sales up", GameForm.Messages[0]);
    }

    [Fact]
    public void Review_and_news_outlets_take_their_configured_names()
    {
        using var host = new Host();
        Assert.Equal("Famitsu Review", MyFormBase.LT("雑誌ﾚﾋﾞｭｰ"));
        Assert.Equal("Famitsu - Latest Issue", MyFormBase.LT("ピコゲーマガジン最新号"));
        Assert.Equal("Read Famitsu", MyFormBase.LT("Read Game Guy Magazine"));
        // Kairo News is real and stays until its switch is on.
        Assert.Equal("カイロニュース", MyFormBase.LT("カイロニュース"));
        // Setting Value raises SettingChanged and, with SaveOnConfigSet on by default, rewrites
        // the temporary .cfg.
        Plugin.CfgReplaceKairoNews.Value = true;
        Assert.Equal("GameSpot News", MyFormBase.LT("カイロニュース"));
        Assert.Equal("From GameSpot News", MyFormBase.LT("From Kairo News"));
    }

    [Fact]
    public void Master_switch_off_leaves_every_name_to_the_game()
    {
        using var host = new Host("[1. General]\nMaster enable = false\n");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddMessage("Whoops sales up");
        Assert.Equal("ﾌﾟﾚｽﾃｰﾀｽ", GameForm.HardName[5]);
        Assert.Equal("Whoops sales up", GameForm.Messages[0]);
        Assert.Equal("Uranus", MyFormBase.LT("Uranus"));
    }

    [Fact]
    public void Log_replacements_logs_each_rename()
    {
        // Host redirects Console.Out into a StringWriter, and the stub log writes to the console,
        // so host.Log holds every logged line.
        using var host = new Host("[5. Advanced]\nLog replacements = true\n");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddSyain(8, 0, "ビルゲイ子", "ビル");
        GameForm.AddTaisyoCorp("ﾄﾞﾗｶﾞﾝｼｴｽﾄ", "ｴﾆｯｽｳｪｱ社");
        Assert.Contains("[AddHard] #5 -> PlayStation", host.Log);
        Assert.Contains("[AddSyain] #8 -> Bill Gates", host.Log);
        Assert.Contains("[AddTaisyoCorp] Dragon Quest / Square Enix", host.Log);
    }

    [Fact]
    public void A_category_switched_on_rewrites_the_names_the_game_already_holds()
    {
        using var host = new Host("[2. Categories]\nReplace consoles = false\n");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Assert.Equal("ﾌﾟﾚｽﾃｰﾀｽ", GameForm.HardName[5]);
        // Switching the category on must rewrite the name already stored in slot 5; the log counts
        // 1 because it was the only renameable name held.
        Plugin.CfgReplaceConsoles.Value = true;
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        Assert.Contains("[LiveApply] rewrote 1 live name entries.", host.Log);
    }

    [Fact]
    public void Switching_the_master_off_midgame_keeps_the_loaded_names()
    {
        using var host = new Host();
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        // Turning the master switch off mid-game must keep slot 5 as already renamed while later
        // additions, such as slot 6, stay untouched.
        Plugin.CfgMasterEnable.Value = false;
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        GameForm.AddHard(6, "ｾﾀｶﾞﾔﾀｰﾝ");
        Assert.Equal("ｾﾀｶﾞﾔﾀｰﾝ", GameForm.HardName[6]);
    }

    [Fact]
    public void Max_name_length_trims_every_replacement()
    {
        using var host = new Host("[5. Advanced]\nMax name length = 6\n");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddHard(60, "NEONGEON");
        // With a limit of 6, each replacement keeps its first six characters: "PlayStation"
        // becomes "PlaySt" and "Neo Geo" becomes "Neo Ge".
        Assert.Equal("PlaySt", GameForm.HardName[5]);
        Assert.Equal("Neo Ge", GameForm.HardName[60]);
    }

    [Fact]
    public void An_edit_in_the_overrides_file_renames_and_an_empty_one_falls_back()
    {
        // One console entry is overridden and one is set to an empty string, which must fall back
        // to the built-in name; a section that is not an object and a value that is a number must
        // be skipped without spoiling the rest.
        using var host = new Host(json: "{\"Consoles\": {\"ﾌﾟﾚｽﾃｰﾀｽ\": \"Sony PS1\", \"ｾﾀｶﾞﾔﾀｰﾝ\": \"\"}, \"Staff\": \"not an object\", \"Makers\": {\"ソヌィ\": 3}}");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddHard(6, "ｾﾀｶﾞﾔﾀｰﾝ");
        GameForm.AddMaker(3, "ソヌィ");
        Assert.Equal(("Sony PS1", "Sega Saturn", "Sony"), (GameForm.HardName[5], GameForm.HardName[6], GameForm.MakerName_[3]));
        Assert.Contains("Loaded name overrides from", host.Log);
    }

    [Fact]
    public void A_broken_overrides_file_warns_and_uses_the_built_in_names()
    {
        // The JSON is cut off mid-object, so it cannot parse.
        using var host = new Host(json: "{ \"Consoles\": ");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        Assert.Contains("Could not load overrides", host.Log);
        // The broken file must be left exactly as written, not reseeded over.
        Assert.Equal("{ \"Consoles\": ", File.ReadAllText(host.Json));
    }

    [Fact]
    public void Null_names_pass_through_untouched()
    {
        using var host = new Host();
        // The null-forgiving operator only silences the compiler; the null must reach the game as
        // null.
        GameForm.AddHard(60, null!);
        GameForm.AddCPU(null!);
        GameForm.AddTaisyoCorp(null!, "ｴﾆｯｽｳｪｱ社");
        Assert.Null(GameForm.HardName[60]);
        Assert.Null(GameForm.CPUName[0]);
        // A null game name must not stop the publisher beside it from being renamed.
        Assert.Equal("Square Enix", GameForm.TaisyoCorpMaker[0]);
    }

    [Fact]
    public void Unload_leaves_the_game_its_own_names()
    {
        using var host = new Host();
        // Unload runs here and again in Host.Dispose, so this test also relies on a second Unload
        // not failing.
        host.Plugin.Unload();
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        GameForm.AddMessage("Whoops sales up");
        Assert.Equal("ﾌﾟﾚｽﾃｰﾀｽ", GameForm.HardName[5]);
        Assert.Equal("Whoops sales up", GameForm.Messages[0]);
        Assert.Equal("Uranus", MyFormBase.LT("Uranus"));
    }
}
