/*
 * Shows the login object at start when no Facebook session exists. The share button calls
 * FBInitialize.ShareFB only while logged in.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.UI;

public class LooseShareToFacebook : MonoBehaviour {

    public GameObject Login;

    void Start()
    {
        if (!FB.IsLoggedIn)
        {
            Login.SetActive(true);
        }
    }

    void Update () {
		
	}

    public void FbShareBtn()
    {
        if (FB.IsLoggedIn)
        {
            FBInitialize.ShareFB();
        }
        else
        {
 
        }

            
    }
}
