// The start: does the loader's part (the config folder, Plugin, Load) and then the game's and the
// player's part, one call a line from an events file, or standard input when none is given.
//   dotnet run --project example -- <events file> [config folder]
using System;
using System.IO;
using System.Linq;
using BepInEx;
using form;
using GDSRealWorldOverhaul;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;

// The second argument, if given, is the config folder; otherwise BepInEx/config under the working
// directory. It must be set before new Plugin, because the plug-in's base constructor reads it to
// place the .cfg file.
Paths.ConfigPath = args.Length > 1 ? args[1] : Path.Combine("BepInEx", "config");
// Created up front so that the config file can be written on the first run.
Directory.CreateDirectory(Paths.ConfigPath);
var plugin = new Plugin();
plugin.Load();

// With no events file, lines come from standard input, so the example can be driven by hand; the
// using disposes the reader when the loop ends.
using var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
var number = 0;
for (string? line; (line = input.ReadLine()) != null;)
{
    number++;
    // Blank lines and lines starting with # are skipped but still counted, so the line numbers in
    // messages match the file.
    if (line.Trim().Length == 0 || line.TrimStart().StartsWith('#')) continue;
    // Fields are split on '|' with no escaping, so a name cannot itself hold a '|'; f[0] is always
    // the command.
    var f = line.Split('|');
    try
    {
        // Run returns null only for a command it does not know.
        Console.WriteLine(Run(f) ?? $"line {number}: unknown command '{f[0]}'");
    }
    catch (Exception e) when (e is IndexOutOfRangeException or FormatException or OverflowException or ArgumentException)
    {
        // A missing field, a number that does not parse or fit, a slot outside the table or an
        // unknown key name (Enum.Parse throws ArgumentException) ends only this line, and the loop
        // goes on with the next.
        Console.WriteLine($"line {number}: malformed: {line}");
    }
}

// Each game command calls the game's method just as the game would, then reads the slot back from
// its table, so the printed value is whatever the plug-in's patches left there rather than what
// was passed in.
string? Run(string[] f)
{
    int slot;
    switch (f[0])
    {
        case "AddHard":
            // The tables hold 100 slots, so a slot outside 0 to 99 throws IndexOutOfRangeException
            // and the line is reported as malformed.
            slot = int.Parse(f[1]);
            GameForm.AddHard(slot, f[2]);
            return Entry("HardName", GameForm.HardName, slot);
        case "AddMaker":
            slot = int.Parse(f[1]);
            GameForm.AddMaker(slot, f[2]);
            return Entry("MakerName_", GameForm.MakerName_, slot);
        case "AddSyain":
            slot = int.Parse(f[1]);
            GameForm.AddSyain(slot, int.Parse(f[2]), f[3], f[4]);
            return Entry("SyainName", GameForm.SyainName, slot) + ", " + Entry("SyainMiniName", GameForm.SyainMiniName, slot);
        case "AddTaisyoCorp":
            GameForm.AddTaisyoCorp(f[1], f[2]);
            // AddTaisyoCorp picks its own slot, the first empty one, so the highest filled slot is
            // read back to find it.
            slot = Last(GameForm.TaisyoCorpName);
            return Entry("TaisyoCorpName", GameForm.TaisyoCorpName, slot) + ", " + Entry("TaisyoCorpMaker", GameForm.TaisyoCorpMaker, slot);
        case "AddCPU":
            GameForm.AddCPU(f[1]);
            return Entry("CPUName", GameForm.CPUName, Last(GameForm.CPUName));
        case "AddMedia":
            GameForm.AddMedia(f[1]);
            return Entry("MediaName", GameForm.MediaName, Last(GameForm.MediaName));
        case "LT":
            // Two fields call LT(text). With a third field that parses as a long, LT(text, long)
            // is called, and otherwise LT(text, string); for instance LT|Sold {0}|500 takes the
            // long overload.
            return "LT: " + (f.Length < 3 ? MyFormBase.LT(f[1])
                : long.TryParse(f[2], out var number) ? MyFormBase.LT(f[1], number) : MyFormBase.LT(f[1], f[2]));
        case "AddMessage":
            if (f.Length < 3) GameForm.AddMessage(f[1]);
            else GameForm.AddMessage(f[1], int.Parse(f[2]));
            // The newest message is the last one in the list, read after any rewriting.
            return "message: " + GameForm.Messages[^1];
        case "tables":
            // Lists every non-null slot of each table as one Entry line, table by table in the
            // order written here.
            return string.Join(Environment.NewLine, new[]
            {
                ("HardName", GameForm.HardName), ("HardCompany", GameForm.HardCompany), ("GameHardName", GameForm.GameHardName),
                ("MakerName_", GameForm.MakerName_), ("SyainName", GameForm.SyainName), ("SyainMiniName", GameForm.SyainMiniName),
                ("TaisyoCorpName", GameForm.TaisyoCorpName), ("TaisyoCorpMaker", GameForm.TaisyoCorpMaker),
                ("CPUName", GameForm.CPUName), ("MediaName", GameForm.MediaName),
            }.SelectMany(t => Enumerable.Range(0, t.Item2.Length).Where(i => t.Item2[i] != null).Select(i => Entry(t.Item1, t.Item2, i))));
        case "unload":
            plugin.Unload();
            return "unloaded";
        case "key":
            // Key names match case-insensitively, so key|f1 works; the key only counts during the
            // next frame, which this command then runs.
            Engine.PressKey(Enum.Parse<KeyCode>(f[1], true));
            return Frame();
        case "click":
            // Without a count, the first button whose text holds the given text is clicked.
            Engine.Click(f[1], f.Length > 2 ? int.Parse(f[2]) : 1);
            return Frame();
        case "type":
            Engine.Type(f[1], f[2]);
            return Frame();
        case "drag":
            // Three events are queued: press at the first point, then drag and release at the
            // second; the following Frame handles each in its own OnGUI pass, in that order.
            Engine.Mouse(EventType.MouseDown, float.Parse(f[1]), float.Parse(f[2]));
            Engine.Mouse(EventType.MouseDrag, float.Parse(f[3]), float.Parse(f[4]));
            Engine.Mouse(EventType.MouseUp, float.Parse(f[3]), float.Parse(f[4]));
            return Frame();
        case "frame":
            return Frame();
        case "show":
            // Shows what the last frame drew, without running a new frame.
            return string.Join(Environment.NewLine, Engine.Drawn.Select(l => "  " + l));
        default:
            return null;
    }
}

static string Entry(string table, Il2CppStringArray names, int slot) => $"{table}[{slot}] = {names[slot]}";

// Scans down from the end to the highest non-null slot, and an empty table gives 0; with slots 0
// and 1 filled in a table of 100, it stops at 1.
static int Last(Il2CppStringArray names)
{
    var slot = names.Length - 1;
    while (slot > 0 && names[slot] == null) slot--;
    return slot;
}

static string Frame()
{
    var taken = Engine.Frame();
    // The window counts as open when the last pass drew anything; the second part is added when a
    // queued click or typing matched no control.
    return "frame: window " + (Engine.Drawn.Count > 0 ? "open" : "closed") + (taken ? "" : ", nothing there took that input");
}
