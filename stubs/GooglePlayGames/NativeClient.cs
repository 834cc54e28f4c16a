// Stand-in for the Google Play Games plugin's client on the phone: NativeClient over the Android
// device's AndroidClient signs the player in, keeps the unlocked achievements and each
// leaderboard's best score, and shows them on its screens. Not the plugin's code.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.Android;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.Android
{
    /// <summary>
    /// The device's Google account, which signs in when asked.
    /// </summary>
    public class AndroidClient
    {
        internal bool SignIn() => true;
    }
}

namespace GooglePlayGames.Native
{
    public class NativeClient : IPlayGamesClient
    {
        readonly AndroidClient device;
        bool signedIn;
        internal readonly SortedSet<string> unlocked = new SortedSet<string>(StringComparer.Ordinal);
        internal readonly SortedDictionary<string, long> bestScores = new SortedDictionary<string, long>(StringComparer.Ordinal);

        public NativeClient(PlayGamesClientConfiguration configuration, AndroidClient device) => this.device = device;

        public void Authenticate(Action<bool> callback)
        {
            signedIn = device.SignIn();
            Logger.d("Authenticate: " + signedIn);
            callback(signedIn);
        }

        public bool IsAuthenticated() => signedIn;

        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            Logger.d("ReportProgress " + achievementId + " " + progress + (signedIn ? "" : ": nobody is signed in"));
            if (signedIn && progress >= 100)
                unlocked.Add(achievementId);
            callback(signedIn);
        }

        public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
        {
            Logger.d("SubmitScore " + leaderboardId + " " + score + (signedIn ? "" : ": nobody is signed in"));
            if (signedIn && (!bestScores.TryGetValue(leaderboardId, out long best) || score > best))
                bestScores[leaderboardId] = score;
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            if (signedIn)
                Console.WriteLine("Achievements: " + string.Join(", ", unlocked));
        }

        public void ShowLeaderboardUI()
        {
            if (signedIn)
                Console.WriteLine("Leaderboards: " + string.Join(", ", bestScores.Select(b => b.Key + " " + b.Value)));
        }
    }
}
