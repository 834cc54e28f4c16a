/*
 * Handles the moment the player touches the level exit: it shows the loading screen, picks the
 * next scene from the current story step and its stored item count, and then updates the
 * persistent progress in PlayerPrefs. Both the scene choice and the later bookkeeping run in the
 * same call, since the scene switch waits until the frame ends. After the scene is chosen, the
 * level counter is advanced, level achievements and the highest-level leaderboard are brought up
 * to date, and the all-time gem and coin totals are reported when they have grown. Several reports
 * store a done or last-reported value only in their success callbacks, so a failed report is tried
 * again at a later exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

/// <summary>
/// On the player's touch, moves on to the story scene or reloads this level, then advances the
/// level counter and reports achievements and scores.
/// </summary>
public class ExitLevelPortal : MonoBehaviour {

    public int MaxCoins;
    public int MaxLevel;
    public int MaxGems;

    /// <summary>
    /// Shown as soon as the player touches the exit, before any scene load is requested; it must be
    /// assigned in the Inspector for the touch to be handled.
    /// </summary>
    public GameObject LoadingUI;

    /// <summary>
    /// The story branches below all read StoryItemNum again, but nothing between them changes it,
    /// so at most one step matches; only the values 0 to 12 request a scene load at all.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        // This checks the collider's tag, unlike GemCollection, which checks the object's name.
        if (collision.collider.tag == "Player")
        {
            LoadingUI.SetActive(true);


            // Counts finished levels under "ShowNextAdNum".
            PlayerPrefs.SetInt("ShowNextAdNum", PlayerPrefs.GetInt("ShowNextAdNum") + 1);

            // Each story step has its own item target: the story plays only once the
            // "WantedItemCount" for that step is above it, else the level restarts.
            if (PlayerPrefs.GetInt("StoryItemNum") == 0)
            {
                // The key is the prefix plus the step number, so step 0 reads "WantedItemCount0";
                // a stored 1 gives 1 > 0 and the story loads.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0)
                {
                    // LoadScene only switches scenes at the end of the frame, so the code below
                    // still runs.
                    SceneManager.LoadScene("Story");

                    // Reported without checking sign-in, unlike the level achievements below.
                    Social.ReportProgress("ACHIEVEMENT_STORY_START_ID", 100, (bool success) => {
                    });
                }
                else
                {
                    // Reloading by the active scene's name restarts the same level; PlayerPrefs
                    // values already written, such as gems counted on pickup, are kept.
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 1)
            {
                // Step 1 needs more than 3 items.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 2)
            {
                // For example, 5 items at step 2 fail 5 > 5 and reload the level, while 6 items
                // load the story.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 5)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 3)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 8)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 4)
            {
                // Step 4 asks for more than 2 items, fewer than step 3's more than 8, so the
                // targets do not rise step by step.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 2)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 5)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 6)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 3)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 7)
            {
                // Like steps 0, 10 and 11, any single item is enough here.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 8)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 6)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 9)
            {
                // Step 9 needs 10 or more items and also unlocks an achievement.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 9)
                {
                    SceneManager.LoadScene("Story");

                    // The result of this report is ignored and no local flag records it, so it is
                    // sent again each time step 9 leads to the story.
                    Social.ReportProgress("ACHIEVEMENT_STORY_ITEM_9_ID", 100, (bool success) => {
                    });

                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 10)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 11)
            {
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 0)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            if (PlayerPrefs.GetInt("StoryItemNum") == 12)
            {
                // Step 12 uses a threshold too high to reach, so from here the level just reloads.
                if (PlayerPrefs.GetInt("WantedItemCount" + PlayerPrefs.GetInt("StoryItemNum")) > 9999999)
                {
                    SceneManager.LoadScene("Story");
                }
                else
                {
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
            }

            // The counter rises after every exit, whether the story loads or the level reloads, so
            // the achievements and leaderboard below count every finished attempt.
            PlayerPrefs.SetInt("LevelCounterNum", PlayerPrefs.GetInt("LevelCounterNum") + 1);




            //-----------------------------------------------AchievementLevels----------------------------------------------
            //Level 1

            if (PlayerPrefs.GetInt("LevelCounterNum") > 0 && PlayerPrefs.GetInt("AchievementLevel1Done") == 0 && Social.localUser.authenticated)
            {
                // Level N qualifies once LevelCounterNum is at least N: on the third exit the
                // counter becomes 3, so levels 1 to 3 qualify, each skipped when its done flag is
                // already 1 or when no user is signed in.
                Social.ReportProgress("ACHIEVEMENT_LEVEL_1_ID", 100, (bool success) =>
                {
                    // The flag is set only once the report succeeds.
                    if (success)
                        PlayerPrefs.SetInt("AchievementLevel1Done", 1);
                });
            }


            //Level 2

            if (PlayerPrefs.GetInt("LevelCounterNum") > 1 && PlayerPrefs.GetInt("AchievementLevel2Done") == 0 && Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_LEVEL_2_ID", 100, (bool success) =>
                {
                    if (success)
                        PlayerPrefs.SetInt("AchievementLevel2Done", 1);
                });
            }


            //Level 3

            if (PlayerPrefs.GetInt("LevelCounterNum") > 2 && PlayerPrefs.GetInt("AchievementLevel3Done") == 0 && Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_LEVEL_3_ID", 100, (bool success) =>
                {
                    if (success)
                        PlayerPrefs.SetInt("AchievementLevel3Done", 1);
                });
            }


            //Level 4

            if (PlayerPrefs.GetInt("LevelCounterNum") > 3 && PlayerPrefs.GetInt("AchievementLevel4Done") == 0 && Social.localUser.authenticated)
            {
                Social.ReportProgress("ACHIEVEMENT_LEVEL_4_ID", 100, (bool success) =>
                {
                    if (success)
                        PlayerPrefs.SetInt("AchievementLevel4Done", 1);
                });
            }


            //Level 5

            if (PlayerPrefs.GetInt("LevelCounterNum") > 4 && PlayerPrefs.GetInt("AchievementLevel5Done") == 0 && Social.localUser.authenticated)
            {
                // Level 5 is the last counter achievement here; exits past the fifth only feed the
                // leaderboards below.
                Social.ReportProgress("ACHIEVEMENT_LEVEL_5_ID", 100, (bool success) =>
                {
                    if (success)
                        PlayerPrefs.SetInt("AchievementLevel5Done", 1);
                });
            }


            //HighestLevelReached
            if (PlayerPrefs.GetInt("HighestLevelReached") < PlayerPrefs.GetInt("LevelCounterNum")+1)
            {
                // The stored value is one above the counter, the level now being entered: when the
                // counter becomes 4, HighestLevelReached is raised to 5 unless it is already 5 or
                // more.
                PlayerPrefs.SetInt("HighestLevelReached", PlayerPrefs.GetInt("LevelCounterNum") + 1);

                if (Social.localUser.authenticated)
                {
                    // The new highest level is stored whether or not a user is signed in, but it
                    // is only sent here when one is, and the callback result is not used.
                    Social.ReportScore(PlayerPrefs.GetInt("HighestLevelReached"), "LEADERBOARD_HIGHEST_LEVEL_ID", (bool success) => {});
                }

                // Raises the share counter one above the last prompted value so
                // ShareToFacebookIfHighscore offers sharing next time.
                PlayerPrefs.SetInt("ShareToFacebookNext", PlayerPrefs.GetInt("ShareToFacebookNextOld") + 1);
            
            }



            //GemLeaderboard
            if(PlayerPrefs.GetInt("GemsLastTimeReported") < PlayerPrefs.GetInt("GemsAlltime") && Social.localUser.authenticated)
            {
                // GemsLastTimeReported holds the last total the leaderboard accepted, so a report
                // is sent only when the total has grown; with 12 reported and 15 collected, 15 is
                // sent and stored on success, and a failed report is retried at the next exit.
                Social.ReportScore(PlayerPrefs.GetInt("GemsAlltime"), "LEADERBOARD_GEMS_ID", (bool success) => {
                    if (success)
                        PlayerPrefs.SetInt("GemsLastTimeReported", PlayerPrefs.GetInt("GemsAlltime"));
                });
            }

            //CoinLeaderboard
            if (PlayerPrefs.GetInt("CoinsLastTimeReported") < PlayerPrefs.GetInt("CoinsAlltime") && Social.localUser.authenticated)
            {
                // Follows the same pattern as the gem leaderboard, using the coin totals and their
                // own last-reported key.
                Social.ReportScore(PlayerPrefs.GetInt("CoinsAlltime"), "LEADERBOARD_COINS_ID", (bool success) => {
                    if (success)
                        PlayerPrefs.SetInt("CoinsLastTimeReported", PlayerPrefs.GetInt("CoinsAlltime"));
                });
            }
        }
    }
}
