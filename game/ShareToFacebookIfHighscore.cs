/*
 * Shows a Facebook share prompt once each time the stored ShareToFacebookNext value rises above
 * the last value seen, if the SDK is initialized and logged in. It hides the prompt ten seconds
 * after start.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;

public class ShareToFacebookIfHighscore : MonoBehaviour {

    public GameObject SharePrompt;

    public float starttime;


    // Use this for initialization
    void Start()
    {
        starttime = Time.time;

        Debug.Log(PlayerPrefs.GetInt("ShareToFacebookNextOld"));
        Debug.Log(PlayerPrefs.GetInt("ShareToFacebookNext"));

        if (PlayerPrefs.GetInt("ShareToFacebookNextOld") < PlayerPrefs.GetInt("ShareToFacebookNext"))
        {
            // The seen value is recorded before the login check, so a rise while logged out never
            // shows the prompt later.
            PlayerPrefs.SetInt("ShareToFacebookNextOld", PlayerPrefs.GetInt("ShareToFacebookNext"));

            if (FB.IsLoggedIn && FB.IsInitialized)
            {
                SharePrompt.SetActive(true);
            }
        }
    }

    void Update()
    {
        if (Time.time >= starttime + 10.0f)
        {
            SharePrompt.SetActive(false);
        }
    }

    public void FbShareBtn()
    {
        FBInitialize.ShareFB();
    }
}
