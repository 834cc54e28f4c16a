// Stand-in for the Google Play Games plugin's social platform. Activate() makes it Social's
// active platform; signing in takes a client from the game's PlayGamesClientFactory, and every
// report goes to that client. Not the plugin's code.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        internal static PlayGamesPlatform instance;
        readonly PlayGamesClientConfiguration config;
        internal IPlayGamesClient client;

        PlayGamesPlatform(PlayGamesClientConfiguration config) => this.config = config;

        public static bool DebugLogEnabled { get => OurUtils.Logger.DebugLogEnabled; set => OurUtils.Logger.DebugLogEnabled = value; }

        public static PlayGamesPlatform Activate()
        {
            instance ??= new PlayGamesPlatform(PlayGamesClientConfiguration.DefaultConfiguration);
            Social.Active = instance;
            return instance;
        }

        /// <summary>
        /// The platform serves as its own local user here; the plugin returns a separate
        /// PlayGamesLocalUser object.
        /// </summary>
        public ILocalUser localUser => this;

        public bool authenticated => client != null && client.IsAuthenticated();

        public void Authenticate(Action<bool> callback)
        {
            client ??= PlayGamesClientFactory.GetPlatformPlayGamesClient(config);
            client.Authenticate(callback);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (client == null)
                callback(false);
            else
                client.ReportProgress(achievementID, progress, callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (client == null)
                callback(false);
            else
                client.SubmitScore(board, score, callback);
        }

        public void ShowAchievementsUI() => client?.ShowAchievementsUI();

        public void ShowLeaderboardUI() => client?.ShowLeaderboardUI();
    }
}
