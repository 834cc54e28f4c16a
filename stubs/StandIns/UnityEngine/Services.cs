// Stand-in for the Unity engine's services: Time, Input, Screen (a 1280 x 720 phone on its side),
// PlayerPrefs kept in memory, Application and SceneManager (a load is recorded and printed),
// Debug, QualitySettings and Social. Not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 acceleration { get; set; }

        public static bool GetKeyDown(string name) => PlayerLoop.keysDown.Contains(name);
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;

        public static void SetInt(string key, int value) => values[key] = value;

        public static void SetString(string key, string value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public enum SystemLanguage { English, French, German, Italian, Spanish, Unknown }

    public enum RuntimePlatform { OSXPlayer, IPhonePlayer, Android }

    public static class Application
    {
        /// <summary>
        /// Settable here, where Unity's is read-only; Reset sets it back from the machine's locale.
        /// </summary>
        public static SystemLanguage systemLanguage { get; set; } = MachineLanguage();

        /// <summary>
        /// Settable here, unlike Unity's read-only flag.
        /// </summary>
        public static bool isEditor { get; set; }

        /// <summary>
        /// Always Android in this stub, whatever machine runs it.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        public static int loadedLevel => SceneManagement.SceneManager.active.buildIndex;

        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);

        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);

        /// <summary>
        /// Only prints the address; nothing is opened, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Opening URL " + url);

        /// <summary>
        /// The language of the machine's locale settings.
        /// </summary>
        internal static SystemLanguage MachineLanguage()
        {
            string locale = Environment.GetEnvironmentVariable("LC_ALL");
            if (string.IsNullOrEmpty(locale))
                locale = Environment.GetEnvironmentVariable("LANG") ?? "";
            // de_DE.UTF-8 splits to de and gives German; with neither variable set the key is
            // empty and gives English; a language missing from this enum, such as pt, gives
            // Unknown, where Unity's enum has a value for it.
            switch (locale.Split('_', '.', '-')[0])
            {
                case "de": return SystemLanguage.German;
                case "fr": return SystemLanguage.French;
                case "it": return SystemLanguage.Italian;
                case "es": return SystemLanguage.Spanish;
                case "en": case "C": case "POSIX": case "": return SystemLanguage.English;
                default: return SystemLanguage.Unknown;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
    }

    /// <summary>
    /// Forwards to the active social platform; before one is activated, nobody is signed in.
    /// </summary>
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active { get => active ??= new NobodySignedIn(); set => active = value; }

        public static ILocalUser localUser => Active.localUser;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Active.ReportProgress(achievementID, progress, callback);

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);

        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();

        sealed class NobodySignedIn : ISocialPlatform, ILocalUser
        {
            public ILocalUser localUser => this;
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback(false);
            public void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback(false);
            public void ReportScore(long score, string board, Action<bool> callback) => callback(false);
            public void ShowAchievementsUI() { }
            public void ShowLeaderboardUI() { }
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    /// <summary>
    /// A load makes the scene asked for the active one and prints its name; the objects stay.
    /// </summary>
    public static class SceneManager
    {
        internal static readonly Scene first = new Scene { name = "0", buildIndex = 0 };
        internal static Scene active = first;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName) => Load(new Scene { name = sceneName, buildIndex = -1 });

        /// <summary>
        /// A scene loaded by name has no known index; asking for the active scene's index reloads it.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) =>
            Load(sceneBuildIndex == active.buildIndex ? active : new Scene { name = sceneBuildIndex.ToString(), buildIndex = sceneBuildIndex });

        static void Load(Scene scene)
        {
            active = scene;
            Console.WriteLine("Loading scene " + scene.name);
        }
    }
}
