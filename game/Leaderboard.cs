using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Sends the stored highest level to the leaderboard on demand.
/// </summary>
public class Leaderboard : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {

	}
		
	// Update is called once per frame
	void Update () {
		
	}

    public void HighestLevelLeaderboard()
    {

        // The result is ignored; nothing is retried or shown on failure.
        Social.ReportScore(PlayerPrefs.GetInt("HighestLevelReached"), "LEADERBOARD_HIGHEST_LEVEL_ID", (bool success) => {});

    }

}
