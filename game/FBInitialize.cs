using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Initialises the Facebook SDK when its object starts, and shares the highest level for the share
/// buttons.
/// </summary>
public class FBInitialize : MonoBehaviour {

    void Start ()
    {
        if (!FB.IsInitialized)
        {
            FB.Init();
        }
    }

    public static void ShareFB()
    {
        FB.ShareLink(new System.Uri("http://developer-site.example"), "Level " + PlayerPrefs.GetInt("HighestLevelReached"));
    }
}
