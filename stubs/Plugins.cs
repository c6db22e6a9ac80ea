// Stand-ins for two plug-ins that these machines don't have. Not their code: written from the scripts' calls.
// - Standard Assets' CrossPlatformInputManager: the virtual axes that the on-screen joystick moves; the host sets them.
// - Google Play Games, a sign-in and leaderboard service, not rebuilt: a local player signs in at once, and each
//   reported score is kept on a board in memory that ShowLeaderboardUI prints.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        public static float GetAxis(string name) { return ejes.TryGetValue(name, out float v) ? v : 0; }
        public static void SetAxis(string name, float value) { ejes[name] = value; }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public readonly List<string> scopes = new List<string>();
        public bool serverAuthCode;

        public class Builder
        {
            readonly PlayGamesClientConfiguration config = new PlayGamesClientConfiguration();
            public Builder AddOauthScope(string scope) { config.scopes.Add(scope); return this; }
            public Builder RequestServerAuthCode(bool forceRefresh) { config.serverAuthCode = true; return this; }
            public PlayGamesClientConfiguration Build() { return config; }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        static PlayGamesPlatform instancia;
        readonly Dictionary<string, List<long>> tablas = new Dictionary<string, List<long>>();
        readonly JugadorLocal jugador = new JugadorLocal();
        public readonly PlayGamesClientConfiguration configuration;

        PlayGamesPlatform(PlayGamesClientConfiguration config) { configuration = config; }

        public static PlayGamesPlatform Instance { get { return instancia ?? (instancia = new PlayGamesPlatform(new PlayGamesClientConfiguration())); } }
        public static void InitializeInstance(PlayGamesClientConfiguration config) { instancia = new PlayGamesPlatform(config); }
        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }

        public ILocalUser localUser { get { return jugador; } }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!jugador.authenticated) { callback(false); return; }
            if (!tablas.ContainsKey(board)) tablas[board] = new List<long>();
            tablas[board].Add(score);
            callback(true);
        }

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine("[leaderboard " + board + "] " + string.Join(", ", (tablas.TryGetValue(board, out List<long> t) ? t : new List<long>()).OrderByDescending(s => s)));
        }

        class JugadorLocal : ILocalUser
        {
            public bool authenticated { get; private set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Console.WriteLine("[play games] signed in");
                callback(true);
            }
        }
    }
}
