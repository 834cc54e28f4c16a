/*
 * Activates Google Play Games as the social backend when the menu starts and offers buttons that
 * open its achievements and leaderboard screens. An automatic sign-in prompt at startup is limited
 * by a counter kept in PlayerPrefs. Both buttons fall back to a sign-in request when the user is
 * not authenticated.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class Menu : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        PlayGamesPlatform.Activate();

        PlayGamesPlatform.DebugLogEnabled = true;



        if (!Social.localUser.authenticated)
        {
            // The counter rises on every unauthenticated start. With a fresh counter, starts
            // reaching values 1 and 2 prompt, and from the third on the prompt is skipped.
            PlayerPrefs.SetInt("GooglePlayAuthentificationQuestion", PlayerPrefs.GetInt("GooglePlayAuthentificationQuestion") + 1);

            if (PlayerPrefs.GetInt("GooglePlayAuthentificationQuestion") < 3) 
            {
                Social.localUser.Authenticate((bool success) => {});
            }
        }

    }
		
	// Update is called once per frame
	void Update () {
		
	}

    public void GooglePlayCheckLogin()
    {
        if(!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) => {});
        }
    }

    public void GoogleAcheivementsBtn()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
        else
        {
            Debug.Log("error");
            GooglePlayCheckLogin();
        }
    }

    public void GoogleLeaderboardBtn()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
        else
        {
            Debug.Log("error");
            GooglePlayCheckLogin();
        }
    }
}
