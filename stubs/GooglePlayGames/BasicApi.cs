// Stand-in for the Google Play Games plugin's client interface, its configuration and the
// editor's DummyClient, which fails every call. Not the plugin's code.
using System;

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public static readonly PlayGamesClientConfiguration DefaultConfiguration = new PlayGamesClientConfiguration();
    }

    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void ReportProgress(string achievementId, double progress, Action<bool> callback);
        void SubmitScore(string leaderboardId, long score, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public class DummyClient : IPlayGamesClient
    {
        static void Refuse(string call) => OurUtils.Logger.d("DummyClient refuses " + call);

        /// <summary>
        /// The callback is called even when it is null, so a null callback throws here; the
        /// plugin's DummyClient checks for null first.
        /// </summary>
        public void Authenticate(Action<bool> callback) { Refuse("Authenticate"); callback(false); }
        public bool IsAuthenticated() => false;
        public void ReportProgress(string achievementId, double progress, Action<bool> callback) { Refuse("ReportProgress"); callback(false); }
        public void SubmitScore(string leaderboardId, long score, Action<bool> callback) { Refuse("SubmitScore"); callback(false); }
        public void ShowAchievementsUI() => Refuse("ShowAchievementsUI");
        public void ShowLeaderboardUI() => Refuse("ShowLeaderboardUI");
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        public static bool DebugLogEnabled;

        public static void d(string msg)
        {
            if (DebugLogEnabled)
                UnityEngine.Debug.Log("[Play Games] " + msg);
        }
    }
}
