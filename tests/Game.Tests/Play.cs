using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game's scenes as Scenes.cs builds them, with typed lines as the console host reads
/// them. Each test starts as a new process would: the game's statics back at their defaults, the
/// random seed anew, and a server folder of its own.
/// </summary>
public static class Play
{
    static Play() => Scenes.Register();

    public static string Start(string scene)
    {
        Fresh();
        Engine.errors.Clear();
        return Load(scene);
    }

    /// <summary>Loads a scene without resetting the game's statics, as the game itself does.</summary>
    public static string Load(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
        return Engine.Flush();
    }

    public static string Do(params string[] lines) => string.Concat(lines.Select(Engine.Execute));

    /// <summary>Signs in as a new player and waits for the Lobby.</summary>
    public static string ToLobby()
    {
        Environment.SetEnvironmentVariable("GAME_SERVER_DATA", Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N")));
        return Start("Inicio") + Do("wait 6");
    }

    /// <summary>Equips the first ally in the first party slot and starts a run on the map.</summary>
    public static string ToMap(int map, int difficulty)
    {
        ToLobby();
        Do("MenuAlliesManager.ButtonSelecSlot 0", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip", "SelecMapManager.SelectMap " + map);
        return Do("SelecMapManager.SelectDifficulty " + difficulty, "wait 0.1");
    }

    public static T Find<T>() where T : Component => Engine.Find<T>();

    public static T With<T>(string setting, string value, Func<T> action)
    {
        T result = default;
        With(setting, value, () => { result = action(); });
        return result;
    }

    /// <summary>Runs the action with a setting changed, then puts it back.</summary>
    public static void With(string setting, string value, Action action)
    {
        string before = Environment.GetEnvironmentVariable(setting);
        Environment.SetEnvironmentVariable(setting, value);
        try { action(); }
        finally { Environment.SetEnvironmentVariable(setting, before); }
    }

    /// <summary>The game's statics and the random source as the program starts with them.</summary>
    static readonly (FieldInfo field, object value)[] initial = typeof(Scenes).Assembly.GetTypes()
        .Append(typeof(UnityEngine.Random))
        .Where(type => type != typeof(Scenes) && !type.IsGenericTypeDefinition)
        .SelectMany(type =>
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            return type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        })
        .Where(field => !field.IsInitOnly && !field.IsLiteral)
        .Select(field => (field, Copy(field.GetValue(null))))
        .ToArray();

    static object Copy(object value) => value is Array array ? array.Clone() : value is System.Random ? new System.Random(Engine.Seed) : value;

    /// <summary>Puts every static of the game and the random source back as at the program's start.</summary>
    public static void Fresh()
    {
        foreach ((FieldInfo field, object value) in initial) field.SetValue(null, Copy(value));
    }
}
