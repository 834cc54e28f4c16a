using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

/// <summary>
/// A gem that is removed and counted when the object named "Player" hits it.
/// </summary>
public class GemCollection : MonoBehaviour {

	void Start ()
    {
		
	}

	void Update ()
    {
		
	}

    private void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.name == "Player")
        {
            Destroy(gameObject);
            PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + 1);
            // The "GemsAlltime" total is never spent; ExitLevelPortal reports it to the gem
            // leaderboard.
            PlayerPrefs.SetInt("GemsAlltime", PlayerPrefs.GetInt("GemsAlltime") + 1);


            // The local flag is set once the report succeeds, so a failed report is retried with
            // the next gem.
            if(PlayerPrefs.GetInt("FirstGem") == 0)
            {
                Social.ReportProgress("ACHIEVEMENT_FIRST_GEM_ID", 100, (bool success) => {
                    if (success)
                        PlayerPrefs.SetInt("FirstGem", 1);
                });
            }
        }
    }

}
