/*
 * Tests drive the settings window through a scripted engine, one frame at a time. Each test builds
 * a Host from optional cfg text and, in one case, seeded json. It then feeds in key presses,
 * clicks, typed text or mouse events. It checks the lines recorded in Engine.Drawn, the name
 * tables in GameForm, LT lookups, config values and the files on disk. Press, Click and Type each
 * pair an input with a Frame call, and Click and Type fail the test when Frame returns false.
 */
using System.IO;
using System.Linq;
using form;
using GDSRealWorldOverhaul;
using UnityEngine;
using Xunit;

namespace Tests;

/// <summary>The settings window as AddComponent made it, driven a frame at a time as a player would.</summary>
public class WindowTests
{
    /// <summary>
    /// Cfg text that makes the window start visible; other tests append further sections to it.
    /// </summary>
    private const string Visible = "[4. GUI]\nGUI starts visible = true\n";

    private static void Press(KeyCode key)
    {
        Engine.PressKey(key);
        // The queued key only takes effect when the next frame runs.
        Engine.Frame();
    }

    private static void Click(string text, int nth = 1)
    {
        Engine.Click(text, nth);
        Assert.True(Engine.Frame(), "no button " + text);
    }

    private static void Type(string shown, string text)
    {
        Engine.Type(shown, text);
        Assert.True(Engine.Frame(), "no field " + shown);
    }

    /// <summary>
    /// Advances a frame and counts the window as open when that frame drew at least one entry.
    /// </summary>
    private static bool Open()
    {
        Engine.Frame();
        return Engine.Drawn.Count > 0;
    }

    [Fact]
    public void The_hotkey_opens_and_closes_the_window()
    {
        // The default cfg leaves the window hidden and binds the hotkey to F6.
        using var host = new Host();
        Assert.False(Open());
        Press(KeyCode.F6);
        Assert.Contains("[Apply Now]  [Save Overrides]  [Reload File]  [Reset ALL Defaults]", Engine.Drawn);
        Press(KeyCode.F6);
        Assert.False(Open());
    }

    [Fact]
    public void The_hotkey_follows_the_cfg_and_an_unknown_name_falls_back_to_F6()
    {
        using (var host = new Host("[4. GUI]\nWindow hotkey = home\n"))
        {
            Press(KeyCode.F6);
            Assert.False(Open());
            Press(KeyCode.Home);
            Assert.True(Open());
            // The hotkey is read again after a live change, so F7 now closes the window that Home
            // opened.
            Plugin.CfgGuiHotkey.Value = "F7";
            Press(KeyCode.F7);
            Assert.False(Open());
        }
        using (var host = new Host("[4. GUI]\nWindow hotkey = Nope\n"))
        {
            // An unrecognised name is logged when the Host starts, and F6 is used instead.
            Assert.Contains("Unknown hotkey 'Nope' - falling back to F6", host.Log);
            Press(KeyCode.F6);
            Assert.True(Open());
        }
    }

    [Fact]
    public void The_window_starts_visible_when_set_and_closes_on_X()
    {
        using var host = new Host(Visible);
        Assert.True(Open());
        Click("X");
        Assert.False(Open());
    }

    [Fact]
    public void A_category_toggle_rewrites_the_names_the_game_already_holds()
    {
        using var host = new Host(Visible + "[2. Categories]\nReplace consoles = false\n");
        // With replacement off, entry 5 keeps its raw name until the toggle is clicked.
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Click("Consoles - the 25");
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        Assert.Contains("[X]  Consoles - the 25 game platforms you develop for]", string.Join("\n", Engine.Drawn));
    }

    [Fact]
    public void A_name_edit_applies_to_what_the_game_adds_next_and_Reset_undoes_it()
    {
        using var host = new Host(Visible);
        Click("Consoles");
        Type("PlayStation", "Sony PlayStation");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        // A typed edit has no effect on newly added entries until Apply Now is clicked.
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        Click("Apply Now");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Assert.Equal("Sony PlayStation", GameForm.HardName[5]);
        Assert.Contains("PlayStatus  ﾌﾟﾚｽﾃｰﾀｽ  ->  <Sony PlayStation>  [Reset]", Engine.Drawn);
        // Row 5 is the sixth Reset on the Consoles tab.
        Click("Reset", 6);
        Click("Apply Now");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Assert.Equal("PlayStation", GameForm.HardName[5]);
    }

    [Fact]
    public void Save_Overrides_writes_the_json_and_the_cfg()
    {
        using var host = new Host(Visible);
        Click("Staff");
        Type("Bill Gates", "William Gates");
        Click("Options");
        // One "+" raises the scale to 1.05, but the cfg file is written only by Save Overrides.
        Click("+");
        Assert.DoesNotContain("Window scale = 1.05", File.ReadAllText(host.Cfg));
        Click("Save Overrides");
        Assert.Contains("\"ビルゲイ子\": \"William Gates\"", File.ReadAllText(host.Json));
        Assert.Contains("Window scale = 1.05", File.ReadAllText(host.Cfg));
    }

    [Fact]
    public void Reload_File_takes_an_edit_made_on_disk()
    {
        using var host = new Host(Visible);
        // Edits the overrides file directly, as a user would outside the game.
        File.WriteAllText(host.Json, File.ReadAllText(host.Json).Replace("\"Sony\"", "\"Sony Corp\""));
        Click("Reload File");
        GameForm.AddMaker(3, "ソヌィ");
        Assert.Equal("Sony Corp", GameForm.MakerName_[3]);
        Assert.Contains("Reloaded overrides from disk.", Engine.Drawn);
        // A file that no longer parses is not reported as reloaded.
        File.WriteAllText(host.Json, "{ \"Makers\": { \"ソヌィ\": \"Sony Corp\", } }");
        Click("Reload File");
        Assert.Contains("Could not read the overrides file - using built-in names (see the BepInEx log).", Engine.Drawn);
    }

    [Fact]
    public void Reset_ALL_Defaults_restores_every_name_on_disk_and_in_game()
    {
        // The second argument seeds the json with a non-default console name.
        using var host = new Host(Visible, "{\"Consoles\": {\"ﾌﾟﾚｽﾃｰﾀｽ\": \"Sony PS1\"}}");
        Click("Reset ALL Defaults");
        GameForm.AddHard(5, "ﾌﾟﾚｽﾃｰﾀｽ");
        Assert.Equal("PlayStation", GameForm.HardName[5]);
        // The reset also rewrites the file with the built-in name.
        Assert.Contains("\"ﾌﾟﾚｽﾃｰﾀｽ\": \"PlayStation\"", File.ReadAllText(host.Json));
    }

    [Fact]
    public void An_outlet_name_typed_on_the_Outlets_tab_comes_back_through_LT()
    {
        using var host = new Host(Visible);
        Click("Outlets");
        Type("Famitsu Review", "Weekly Review");
        // Ticking this box enables a second field for the other outlet's name.
        Click("Also rename 'Kairo News'");
        Type("GameSpot News", "IGN");
        // LT returns the typed names without Apply Now or Save Overrides.
        Assert.Equal("Weekly Review", MyFormBase.LT("雑誌レビュー"));
        Assert.Equal("IGN", MyFormBase.LT("カイロニュース"));
    }

    [Fact]
    public void The_Options_buttons_keep_scale_and_max_name_length_in_bounds()
    {
        using var host = new Host(Visible);
        Click("Options");
        // Scale: the first "-" and "+"; max name length: the second.
        for (var i = 0; i < 12; i++) Click("-");
        Click("-", 2);
        Assert.Equal(0, Plugin.CfgMaxNameLength.Value);
        // There are more presses than needed, so the length stops at its cap of 32 rather than
        // going past it.
        for (var i = 0; i < 34; i++) Click("+", 2);
        Assert.Equal(0.5f, Plugin.CfgGuiScale.Value);
        Assert.Equal(32, Plugin.CfgMaxNameLength.Value);
        Assert.Contains("area 60,60 780x570 scale 0.50", Engine.Drawn);
        Assert.Contains("Max name length: 32  [-]  [+]", Engine.Drawn);
    }

    [Fact]
    public void Dragging_the_title_bar_moves_the_window()
    {
        using var host = new Host(Visible);
        // The press lands in the title bar of a window at 60,60. A drag of 200 right and 130 down
        // moves it to 260,190.
        Engine.Mouse(EventType.MouseDown, 100, 70);
        Engine.Mouse(EventType.MouseDrag, 300, 200);
        Engine.Mouse(EventType.MouseUp, 300, 200);
        Engine.Frame();
        Assert.Equal("area 260,190 780x570", Engine.Drawn.First());
        // A press outside the title bar does not drag.
        Engine.Mouse(EventType.MouseDown, 0, 0);
        Engine.Mouse(EventType.MouseDrag, 500, 500);
        // The window stays at 260,190 because this drag began outside the title bar.
        Engine.Frame();
        Assert.Equal("area 260,190 780x570", Engine.Drawn.First());
    }
}
