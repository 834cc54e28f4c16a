/*
 * Holds button handlers that load scenes by name, open web pages in the platform's browser, or
 * load the scene named in the LevelToLoad field.
 */
using UnityEngine;


[System.Serializable] 

public class LevelSelector : MonoBehaviour
{
    public string LevelToLoad;

    public LevelSelector()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
    }

    public void StartGame()
    {
        // Besides loading the scene, StartGame resets the saved LevelCounterNum to 0 for the new
        // run.
        Application.LoadLevel("LevelGenerator1");
        PlayerPrefs.SetInt("LevelCounterNum", 0);
    }

    public void MainMenu()
    {
        Application.LoadLevel("MainMenue");
    }

    public void StoryLevel()
    {
        Application.LoadLevel("Story");
    }

    public void WebsiteLink()
    {
        Application.OpenURL("http://developer-site.example");
    }

    public void CyreTiaWebsiteLink()
    {
        Application.OpenURL("http://partner-studio.example");
    }

    /// <summary>
    /// Loads whatever scene name was set on LevelToLoad in the inspector.
    /// </summary>
    public void LevelToLoadCustom()
    {
        Application.LoadLevel(LevelToLoad);
    }

    public void AdChoices()
    {
        Application.OpenURL("https://www.facebook.com/ads/ad_choices");
    }

    public void Main()
    {
    }
}
