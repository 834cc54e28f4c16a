using Facebook.Unity;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Acheivements : MonoBehaviour
{
    void Start () {
		
	}
	
	void Update () {
		
	}
    public void ReportHighscoresLeaderboard()
    {
        Social.ReportScore(1, "LEADERBOARD_ID_HIGHSCORES", (bool success) => {
        });
    }
    public void ReportAcheivements()
    {
        // Progress of 100 marks the achievement as fully unlocked.
        Social.ReportProgress("ACHIEVEMENT_ID_PROGRESS", 100.0f, (bool success) => {
        });
    }
    public void FinishedStroyFoundPizza()
    {
        Social.ReportProgress("ACHIEVEMENT_ID_FINISHED_STORY", 100.0f, (bool success) => {
        });
    }
    public void DiedFirstTime()
    {
        // GetInt returns 0 when the key is missing, so a fresh install counts as not yet having
        // died.
        if (PlayerPrefs.GetInt("FailedFirstTime") == 0)
        {
            Social.ReportProgress("ACHIEVEMENT_ID_DIED_FIRST_TIME", 100.0f, (bool success) => {
                // The flag is written only from the callback and only on success, so calls made
                // before it runs, or after a failed report, will report again.
                if (success)
                    PlayerPrefs.SetInt("FailedFirstTime", 1);
            });
        }
    }


}
