using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep the game in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the player's own scene on fresh game state and a preferences file of the test's own,
/// in English, and drives it as the player does: a line at a time, each followed by a second of
/// frames.
/// </summary>
public abstract class PlayerTest : IDisposable
{
    // The game's static fields as they were before any test ran. A type initializer can't be run
    // again here: the runtime runs it once.
    static readonly Dictionary<FieldInfo, object> initial = new[] { typeof(SetingsGame), typeof(BotPlay), typeof(SpawnBlock) }
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .ToDictionary(field => field, field => Copy(field.GetValue(null)));

    readonly string prefs = Path.GetTempFileName();
    protected Host host;

    protected PlayerTest()
    {
        PlayerPrefs.path = prefs;
        PlayerPrefs.SetInt("LanguageMenu", 1);
    }

    /// <summary>Starts the player again, as after a restart, and returns its first screen.</summary>
    protected string Start(int seed = 1)
    {
        foreach (KeyValuePair<FieldInfo, object> field in initial)
            field.Key.SetValue(null, Copy(field.Value));
        UnityEngine.Random.InitState(seed);
        host = new Host();
        return host.Handle("");
    }

    static object Copy(object value) => value is Array array ? array.Clone() : value;

    /// <summary>Handles each line in turn and returns the last screen.</summary>
    protected string Play(params string[] lines)
    {
        string screen = null;
        foreach (string line in lines)
            screen = host.Handle(line);
        return screen;
    }

    /// <summary>What the lines write to standard output (or to the engine's log).</summary>
    protected string Written(bool log, params string[] lines)
    {
        TextWriter old = log ? Console.Error : Console.Out;
        var writer = new StringWriter();
        if (log) Console.SetError(writer); else Console.SetOut(writer);
        try { Play(lines); }
        finally { if (log) Console.SetError(old); else Console.SetOut(old); }
        return writer.ToString();
    }

    /// <summary>The board's rows as printed, one character a cell.</summary>
    protected static string[] Board(string screen) =>
        screen.Split('\n').Where(line => line.Length > 0 && line.All(".XOxo".Contains)).ToArray();

    /// <summary>The names of the screens shown, in order.</summary>
    protected static string[] Screens(string screen) =>
        screen.Split('\n').Where(line => line.StartsWith("== ")).Select(line => line.Trim('=', ' ')).ToArray();

    public void Dispose() => File.Delete(prefs);
}
