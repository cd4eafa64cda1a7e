using System;
using System.IO;
using System.Linq;
using BepInEx;
using form;
using GDSRealWorldOverhaul;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using Xunit;

// The plug-in's state, Harmony's patches and the game's tables are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>
/// Starts the plug-in as the loader does: a fresh config folder (holding the given .cfg and
/// overrides JSON, if any), a new Plugin and Load, over a game with empty tables. Keeps what the
/// plug-in logs; Dispose unloads it.
/// </summary>
public sealed class Host : IDisposable
{
    public readonly string Dir = Directory.CreateTempSubdirectory().FullName;
    public readonly Plugin Plugin;
    private readonly StringWriter _log = new();
    private readonly TextWriter _console = Console.Out;

    public Host(string? cfg = null, string? json = null)
    {
        Paths.ConfigPath = Dir;
        if (cfg != null) File.WriteAllText(Cfg, cfg);
        if (json != null) File.WriteAllText(Json, json);
        foreach (var table in typeof(GameForm).GetFields().Where(f => f.FieldType == typeof(Il2CppStringArray)))
            table.SetValue(null, new Il2CppStringArray(100));
        GameForm.Messages.Clear();
        Engine.Components.Clear();
        Console.SetOut(_log);
        Plugin = new Plugin();
        Plugin.Load();
    }

    public string Cfg => Path.Combine(Dir, Plugin.Guid + ".cfg");
    public string Json => Path.Combine(Dir, "GDSRealWorldOverhaul.RealNameOverrides.json");
    public string Log => _log.ToString();

    public void Dispose()
    {
        Plugin.Unload();
        Console.SetOut(_console);
        Directory.Delete(Dir, true);
    }
}
