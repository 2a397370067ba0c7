// Stand-in for Game Center sign-in through Unity's Social API (not the real service): signs in as
// the user name of the setting GAME_CENTER_USER, and fails when GAME_OFFLINE is on.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        string userName { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; } = new GameCenterUser();

        private class GameCenterUser : ILocalUser
        {
            public string userName { get; private set; }
            public void Authenticate(Action<bool> callback)
            {
                bool success = !Engine.Offline;
                userName = success ? Engine.Setting("GAME_CENTER_USER", "Player") : null;
                callback(success);
            }
        }
    }
}
