// Stand-in for the game's server (not the real one): in process, plain. An identity call gives a
// token for a player name; a load and a save keep that player's state as one JSON file under the
// folder of the setting GAME_SERVER_DATA. Every call is refused while GAME_OFFLINE is on.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class GameServer
{
    private static readonly Dictionary<string, string> players = new Dictionary<string, string>();

    private static string Folder => Engine.Setting("GAME_SERVER_DATA", "server-data");

    /// <summary>A token for the player, or null when the server cannot be reached.</summary>
    public static string Identity(string playerName)
    {
        if (Engine.Offline || string.IsNullOrEmpty(playerName)) return null;
        string token = Guid.NewGuid().ToString("N");
        players[token] = playerName;
        return token;
    }

    /// <summary>The player's saved state; "" for a player with no save; null when refused.</summary>
    public static string Load(string token)
    {
        if (Engine.Offline || token == null || !players.TryGetValue(token, out string player)) return null;
        string path = PathOf(player);
        return File.Exists(path) ? File.ReadAllText(path) : "";
    }

    /// <summary>Keeps the player's state; false when refused.</summary>
    public static bool Save(string token, string json)
    {
        if (Engine.Offline || token == null || !players.TryGetValue(token, out string player)) return false;
        Directory.CreateDirectory(Folder);
        File.WriteAllText(PathOf(player), json);
        return true;
    }

    private static string PathOf(string player)
    {
        foreach (char c in Path.GetInvalidFileNameChars()) player = player.Replace(c, '_');
        return Path.Combine(Folder, player + ".json");
    }
}
