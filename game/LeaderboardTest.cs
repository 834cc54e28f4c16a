using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Same report as in Leaderboard: sends the stored highest level.
/// </summary>
public class LeaderboardTest : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void HighestLevelLeaderboard()
    {

        // The result is ignored, and sign-in is not checked first.
        Social.ReportScore(PlayerPrefs.GetInt("HighestLevelReached"), "LEADERBOARD_HIGHEST_LEVEL_ID", (bool success) => {});

    }

}
