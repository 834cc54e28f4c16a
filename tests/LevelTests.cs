/*
 * Checks the level flow: the win trigger, the two exit portals and how storyThresholds gates the
 * story, Play Games reporting from the level portal, the module generators and the story screen.
 * Each test builds objects with Make, seeds PlayerPrefs, and drives collisions or frames through
 * PlayerLoop. It then compares the active scene name and saved values. Expected restates the
 * module naming tiers so that every random draw can be checked.
 */
using System.Linq;
using GooglePlayGames;
using GooglePlayGames.Native;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    // The items each story step needs more than, before the portal opens the story.
    static readonly int[] storyThresholds = { 0, 3, 5, 8, 2, 3, 3, 0, 6, 9, 0, 0, 9999999 };

    /// <summary>
    /// Make adds no collider, so one is added for PlayerLoop.Collide. LoadingUI starts inactive so
    /// a test can show that the portal switched it on.
    /// </summary>
    static GameObject Portal<T>() where T : Component
    {
        GameObject portal = Make<T>().gameObject;
        portal.AddComponent<Collider>();
        Field(portal.GetComponent<T>(), "LoadingUI").SetActive(false);
        return portal;
    }

    [Fact]
    public void WinningUnlocksTheLevelAndItsKeyAndShowsTheResult()
    {
        var win = Make<Win>();
        win.gameObject.AddComponent<Collider>();
        win.LevelNumber = 6;
        // With the blue key collected, a win on level 6 is also expected to save KeyBlue6.
        PlayerPrefs.SetInt("BlueKeyCollected", 1);
        PlayerLoop.Collide(Player(), win.gameObject);
        Assert.Equal(("3", 1, 9, 1, 1), (Scene, Pref("Level6"), Pref("LevelToLoad"), Pref("NextCheck"), Pref("KeyBlue6")));
        Assert.Equal("you made it", PlayerPrefs.GetString("Message"));
        // A destroyed Unity object compares as false, so the win object must outlive 140 frames
        // and be gone by 160.
        Frames(140);
        Assert.True(win);
        Frames(20);
        Assert.False(win);
    }

    [Fact]
    public void ThePortalOpensTheStoryOnceEnoughItemsAreFoundAndCountsTheLevel()
    {
        GameObject portal = Portal<ExitPortal>();
        PlayerPrefs.SetInt("StoryItemNum", 1);
        PlayerPrefs.SetInt("WantedItemCount1", 4);
        PlayerPrefs.SetInt("HighestLevelReached", 1);
        // WantedItemCount1 of 4 exceeds the step 1 threshold of 3, so the story opens.
        PlayerLoop.Collide(Player(), portal);
        Assert.Equal(("Story", 1, 1, 2), (Scene, Pref("ShowNextAdNum"), Pref("LevelCounterNum"), Pref("HighestLevelReached")));
        Assert.True(portal.GetComponent<ExitPortal>().LoadingUI.activeSelf);
        // An untagged body must not count again: all three counters stay where the player's
        // collision left them.
        PlayerLoop.Collide(Body("Rock", Vector3.zero), portal);
        Assert.Equal((1, 1, 2), (Pref("ShowNextAdNum"), Pref("LevelCounterNum"), Pref("HighestLevelReached")));
    }

    [Fact]
    public void BothPortalsNeedMoreItemsThanEachStepsThreshold()
    {
        // Every step is tried on both portal types, first with exactly the threshold and then with
        // one more. For example, step 3 stays on scene "0" with 8 items and opens Story with 9.
        foreach (bool level in new[] { false, true })
            for (int step = 0; step < storyThresholds.Length; step++)
                foreach (int extra in new[] { 0, 1 })
                {
                    // Restarts the harness on every pass so the scene and prefs from the previous
                    // run do not carry over.
                    PlayerLoop.Reset();
                    GameObject portal = level ? Portal<ExitLevelPortal>() : Portal<ExitPortal>();
                    PlayerPrefs.SetInt("StoryItemNum", step);
                    PlayerPrefs.SetInt("WantedItemCount" + step, storyThresholds[step] + extra);
                    PlayerLoop.Collide(Player(), portal);
                    Assert.Equal(extra == 1 ? "Story" : "0", Scene);
                }
    }

    [Fact]
    public void TheLevelPortalReportsAchievementsScoresAndARecordToShare()
    {
        // Authenticating gives a signed-in NativeClient whose unlocked list and bestScores record
        // what the portal reports.
        PlayGamesPlatform.Activate().Authenticate(ok => { });
        var client = (NativeClient)PlayGamesPlatform.instance.client;
        GameObject portal = Portal<ExitLevelPortal>();
        // The story step is unset and read as 0, whose threshold is 0, so one item is enough.
        PlayerPrefs.SetInt("WantedItemCount0", 1);
        PlayerPrefs.SetInt("LevelCounterNum", 1);
        PlayerPrefs.SetInt("GemsAlltime", 7);
        PlayerPrefs.SetInt("CoinsAlltime", 90);
        PlayerPrefs.SetInt("ShareToFacebookNextOld", 4);
        PlayerLoop.Collide(Player(), portal);
        Assert.Equal("Story", Scene);
        Assert.Equal(new[] { "ACHIEVEMENT_LEVEL_1_ID", "ACHIEVEMENT_LEVEL_2_ID", "ACHIEVEMENT_STORY_START_ID" }, client.unlocked);
        Assert.Equal((3L, 7L, 90L), (client.bestScores["LEADERBOARD_HIGHEST_LEVEL_ID"], client.bestScores["LEADERBOARD_GEMS_ID"], client.bestScores["LEADERBOARD_COINS_ID"]));
        // The saved share counter of 4 is expected back as 5 under its new key, and the gem and
        // coin totals are stored as last reported.
        Assert.Equal((3, 1, 0, 5, 7, 90), (Pref("HighestLevelReached"), Pref("AchievementLevel2Done"), Pref("AchievementLevel3Done"),
            Pref("ShareToFacebookNext"), Pref("GemsLastTimeReported"), Pref("CoinsLastTimeReported")));

        // Step 9 has a threshold of 9, so 10 items pass and the item achievement for that step
        // must be added.
        PlayerPrefs.SetInt("StoryItemNum", 9);
        PlayerPrefs.SetInt("WantedItemCount9", 10);
        PlayerLoop.Collide(Player(), portal);
        Assert.Contains("ACHIEVEMENT_STORY_ITEM_9_ID", client.unlocked);
    }

    [Fact]
    public void WithNobodySignedInTheLevelPortalOnlyKeepsTheRecord()
    {
        // Activate without Authenticate leaves nobody signed in. Achievements and reported totals
        // stay 0, while the highest level and the share counter still change.
        PlayGamesPlatform.Activate();
        GameObject portal = Portal<ExitLevelPortal>();
        PlayerPrefs.SetInt("GemsAlltime", 7);
        PlayerLoop.Collide(Body("Rock", Vector3.zero), portal);
        PlayerLoop.Collide(Player(), portal);
        Assert.Equal((2, 0, 0, 1), (Pref("HighestLevelReached"), Pref("AchievementLevel1Done"), Pref("GemsLastTimeReported"), Pref("ShareToFacebookNext")));
    }

    /// <summary>
    /// A drawn number n keeps its plain name unless the level counter exceeds that tier's minimum.
    /// For example, counter 4 with n 9 gives Module3Level3, but counter 4 with n 14 gives Module14
    /// because 4 is not above 4. Numbers over 22 always keep plain names.
    /// </summary>
    static string Expected(int n, int counter) =>
        counter > 1 && n <= 6 ? "Module2Level" + n :
        counter > 3 && n >= 7 && n <= 12 ? "Module3Level" + (n - 6) :
        counter > 4 && n >= 13 && n <= 16 ? "Module4Level" + (n - 12) :
        counter > 5 && n >= 17 && n <= 20 ? "Module5Level" + (n - 16) :
        counter > 6 && n >= 21 && n <= 22 ? "Module6Level" + (n - 20) : "Module" + n;

    [Fact]
    public void TheNextModuleIsDrawnAndPlacedAheadOfTheGenerator()
    {
        // At counter 0 no tier applies, so the module keeps its plain name.
        var level = Make<randomLevel>();
        level.transform.position = new Vector3(10, 3, 0);
        Frames(1);
        GameObject spawned = GameObject.Find(level.randomModule.name + "(Clone)");
        Assert.Equal("Module" + level.number, level.randomModule.name);
        // The copy lands 50 to the right of and 22 above the generator at (10, 3, 0).
        Assert.Equal(new Vector3(60, 25, 0), spawned.transform.position);
    }

    [Fact]
    public void HigherLevelCountersSwapInLongerModulesTierByTier()
    {
        // Start is called directly to redraw. Each counter gets up to 5000 draws, and every draw's
        // name must match Expected.
        var level = Make<randomLevel>();
        for (int counter = 1; counter <= 7; counter++)
        {
            PlayerPrefs.SetInt("LevelCounterNum", counter);
            var seen = new bool[23];
            for (int draw = 0; draw < 5000 && seen.Skip(1).Contains(false); draw++)
            {
                level.Start();
                Assert.Equal(Expected(level.number, counter), level.randomModule.name);
                // Slot 0 absorbs numbers above 22, so the final check demands only that each of 1
                // to 22 appeared.
                seen[level.number <= 22 ? level.number : 0] = true;
            }
            Assert.DoesNotContain(false, seen.Skip(1));
        }
    }

    [Fact]
    public void GeneratorsPlaceTheNextPieceUntilTheEndOfTheLevel()
    {
        var generate = Make<GenerateLevel>();
        generate.transform.position = new Vector3(230, 5, 5);
        var background = Make<BackgroundGenerator>();
        background.transform.position = new Vector3(10, 0, 0);
        var holder = Make<BackgroundGeneratorHolder>();
        holder.transform.position = new Vector3(210, 0, 0);
        var last = Make<BackgroundGeneratorHolder>("Last");
        last.transform.position = new Vector3(300, 0, 0);
        last.prefab.name = "Nothing";
        // The crate is put on the template module, so the placed copy carries its own
        // ExplosionBlox with a Blast child.
        var crate = background.randomModule.AddComponent<ExplosionBlox>();
        crate.gameObject.AddComponent<Collider>();
        crate.Blox = new GameObject("Blast");
        crate.Blox.transform.parent = crate.transform;
        crate.Blox.SetActive(false);
        Frames(1);
        Assert.Equal(new Vector3(300, 0, 0), GameObject.Find("prefab(Clone)").transform.position);
        GameObject module = GameObject.Find("randomModule(Clone)");
        // The module copy sits at an offset of (90, 4.1, 95.4) from the background generator at
        // (10, 0, 0).
        Assert.Equal(new Vector3(100, 4.1f, 95.4f), module.transform.position);
        PlayerLoop.Collide(Body("Rock", Vector3.zero), module);
        // Hitting the copy activates the copy's Blast child while the template's Blast stays off.
        Assert.True(module.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(crate.Blox.activeSelf);
        Assert.Equal(2, PlayerLoop.Objects.Count(o => o.name == "prefab(Clone)"));
        // The holder named Last has its prefab renamed Nothing, and no copy of it may appear.
        Assert.Null(GameObject.Find("Nothing(Clone)"));
        // Once the generator stands at the end position, starting it again must add no further
        // prefab copy.
        generate.transform.position = new Vector3(300, 0, 0);
        generate.Start();
        Assert.Equal(2, PlayerLoop.Objects.Count(o => o.name == "prefab(Clone)"));
    }

    [Fact]
    public void TheStoryScreenShowsItsStorylineGivesAGemAndStartsTheMission()
    {
        PlayerPrefs.SetInt("StoryItemNum", 5);
        PlayerPrefs.SetInt("StoryLineStoryNumber", 5);
        var story = Make<LevelStoryManager>();
        story.StoryLineNum = 3;
        // All scene objects are switched off first, so anything active after a frame was turned on
        // by the script.
        foreach (var f in typeof(LevelStoryManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            ((GameObject)f.GetValue(story)).SetActive(false);
        Frames(1);
        Assert.Equal(1, Pref("Gems"));
        Assert.True(story.Storyline6Scene.activeSelf);
        Assert.False(story.Storyline1Scene.activeSelf || story.Storyline5Scene.activeSelf || story.AgentGo.activeSelf);
        story.IntroLevel();
        story.exitNow();
        // IntroLevel followed by exitNow loads LevelGenerator1 and marks the intro, leaving the
        // story step at 5.
        Assert.Equal(("LevelGenerator1", 5, 1), (Scene, Pref("StoryItemNum"), Pref("LevelIntro")));
        story.StartMission();
        // StartMission saves StoryLineNum as StoryLine and moves both story counters from 5 to 6.
        Assert.Equal((3, 6, 6), (Pref("StoryLine"), Pref("StoryLineStoryNumber"), Pref("StoryItemNum")));
        Assert.True(story.LoadingText.activeSelf);

        // With nothing saved, the first storyline and the agent are expected to show.
        PlayerLoop.Reset();
        var first = Make<LevelStoryManager>();
        Frames(1);
        Assert.True(first.Storyline1Scene.activeSelf && first.AgentGo.activeSelf);
    }
}
