using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the game's scenes as Scenes.cs builds them, with typed lines as the console host reads them.</summary>
public static class Play
{
    static Play() => Scenes.Register();

    public static string Start(string scene)
    {
        Engine.LoadScene(scene);
        Engine.Frame();
        return Engine.Flush();
    }

    public static string Do(params string[] lines) => string.Concat(lines.Select(Engine.Execute));

    /// <summary>Runs the action with a setting changed, then puts it back.</summary>
    public static void With(string setting, string value, Action action)
    {
        string before = Environment.GetEnvironmentVariable(setting);
        Environment.SetEnvironmentVariable(setting, value);
        try { action(); }
        finally { Environment.SetEnvironmentVariable(setting, before); }
    }
}
