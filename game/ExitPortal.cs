using UnityEngine;
using UnityEngine.UI; // Necessary for using UI components


/// <summary>
/// Touching this portal requests either the story scene or a reload of the current level, and
/// records progress in PlayerPrefs.
/// </summary>
[System.Serializable]
public class ExitPortal : MonoBehaviour
{

    public GameObject LoadingUI;         // loading user interface reference

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    // If the player collides with the exit portal
    public void OnCollisionEnter(Collision collision)
    {
        // Only a collider tagged "Player" triggers the loading screen, the ad counter, the scene
        // change and the level counters.
        if (collision.collider.tag == "Player")
        {
            // Show the loading screen
            LoadingUI.active = true;

            // A missing key reads as 0, so the first exit stores 1. This value is only written
            // here; whatever reads it decides when an ad is shown.
            PlayerPrefs.SetInt("ShowNextAdNum", PlayerPrefs.GetInt("ShowNextAdNum") + 1); // Counter to keep track of when we show ads

            // Each block reads StoryItemNum again, but nothing in between changes it, so at most
            // one block matches and only one load is requested. If StoryItemNum is outside 0 to
            // 12, no scene is loaded, although the loading screen is already showing.
            if (PlayerPrefs.GetInt("StoryItemNum") == 0)                                                   // if currently in story 0
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 1)                                                   // if currently in story 1
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 2)                                                   // if currently in story 2
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 5) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 3)                                                   // if currently in story 3
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 8) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 4)                                                   // if currently in story 4
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 2) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 5)                                                   // if currently in story 5
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 6)                                                   // if currently in story 6
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 7)                                                   // if currently in story 7
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 8)                                                   // if currently in story 8
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 6) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 9)                                                   // if currently in story 9
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 9) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 10)                                                   // if currently in story 10
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 11)                                                   // if currently in story 11
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                      // else load the next level via normal means

            if (PlayerPrefs.GetInt("StoryItemNum") == 12)                                                   // if currently in story 12
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 9999999) // and all of the things have been collected
                    Application.LoadLevel("Story");                                                       // load the story scene
                else
                    Application.LoadLevel(Application.loadedLevel);                                            // else load the next level via normal means

            // Application.LoadLevel does not stop this method, so the counter is still written
            // after a load has been requested.
            PlayerPrefs.SetInt("LevelCounterNum", PlayerPrefs.GetInt("LevelCounterNum") + 1);
            // The highest level is kept one ahead of the counter. For example, a counter that reaches
            // 4 stores 5 as the highest level, but only if the saved value is lower, so the highest
            // level never goes down.
            if ((PlayerPrefs.GetInt("HighestLevelReached")) < (PlayerPrefs.GetInt("LevelCounterNum") + 1))
            {
                PlayerPrefs.SetInt("HighestLevelReached", PlayerPrefs.GetInt("LevelCounterNum") + 1);
            }
        }
    }

}
