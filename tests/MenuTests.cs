/*
 * Checks the menu scripts: splash timing, the order in which menu elements appear, main menu
 * buttons and links, the first-start grant, the level select pages, settings with their marking
 * colours, the music toggle, the counters and the full reset. Tests send button method names
 * through PlayerLoop.Send, call scripts directly, or tap screen points. They then read the active
 * scene, PlayerPrefs, console output and UI state.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashLoadsTheMainMenuAfterItsTimerAndTheMenuShowsItsElementsInItsOrder()
    {
        Make<splashScreen>();
        var menu = Make<ActivateElements>();
        GameObject[] elements = { menu.Element1, menu.Element2, menu.Element3, menu.Element4 };
        foreach (GameObject e in elements)
            e.SetActive(false);
        // After 99 frames the splash has not yet left scene "0", but it has by frame 101.
        Frames(99);
        Assert.Equal("0", Scene);
        Assert.True(menu.Element2.activeSelf);
        Assert.False(menu.Element4.activeSelf);
        Frames(2);
        Assert.Equal("MainMenue", Scene);
        Frames(10);
        // Elements do not appear in their numbering: Element4 is on by frame 109 while Element3 is
        // still off, and all four are on by frame 124.
        Assert.True(menu.Element4.activeSelf);
        Assert.False(menu.Element3.activeSelf);
        Frames(15);
        Assert.All(elements, e => Assert.True(e.activeSelf));
    }

    [Fact]
    public void MainMenuButtonsLoadTheirScenesAndOpenTheLinks()
    {
        var selector = Make<LevelSelector>();
        selector.LevelToLoad = "Custom";
        PlayerPrefs.SetInt("LevelCounterNum", 7);
        // StartGame loads LevelGenerator1 and zeroes the level counter, here from 7 to 0.
        PlayerLoop.Send(selector.gameObject, "StartGame");
        Assert.Equal("LevelGenerator1", Scene);
        Assert.Equal(0, Pref("LevelCounterNum"));
        // LevelToLoadCustom loads whatever scene name LevelToLoad holds, here Custom.
        foreach (var (button, scene) in new[] { ("MainMenu", "MainMenue"), ("StoryLevel", "Story"), ("LevelToLoadCustom", "Custom") })
        {
            PlayerLoop.Send(selector.gameObject, button);
            Assert.Equal(scene, Scene);
        }
        foreach (string link in new[] { "WebsiteLink", "CyreTiaWebsiteLink", "AdChoices" })
            PlayerLoop.Send(selector.gameObject, link);
        Assert.Contains("Opening URL http://developer-site.example", Printed);
        Assert.Contains("Opening URL http://partner-studio.example", Printed);
        Assert.Contains("Opening URL https://www.facebook.com/ads/ad_choices", Printed);
    }

    [Fact]
    public void TheFirstStartGrantsCoinsAndGemsAndOpensTheIntroOnlyOnce()
    {
        var tutorial = Make<StartTutorial>();
        PlayerPrefs.SetInt("LevelCounterNum", 4);
        // The first start grants 100 points and 3 gems and opens Intro2.
        tutorial.StartGame();
        Assert.Equal("Intro2", Scene);
        Assert.Equal((100, 3, 0), (Pref("Points"), Pref("Gems"), Pref("LevelCounterNum")));
        PlayerPrefs.SetInt("LevelCounterNum", 4);
        // The second start skips the intro and grants nothing more, but still zeroes the counter
        // again.
        tutorial.StartGame();
        Assert.Equal("LevelGenerator1", Scene);
        Assert.Equal((100, 3, 0), (Pref("Points"), Pref("Gems"), Pref("LevelCounterNum")));
    }

    // At 1280 x 720 the level buttons are 180 px squares: the top row at y 144 with x 230, 550
    // and 870, the bottom row at y 400; the page buttons are 90 px at the bottom corners.
    static string TapOn(float x, float y)
    {
        // One frame runs after the tap so the page scripts react before the scene is read.
        PlayerLoop.Tap(x, y);
        Frames(1);
        return Scene;
    }

    [Fact]
    public void LevelSelectLoadsUnlockedSlotsAndIgnoresLockedOnes()
    {
        var page = Make<Page1>();
        Assert.Equal("2", TapOn(300, 200));
        Assert.Equal("4", TapOn(600, 200));
        // The right slot is locked, so the scene stays at "4" from the previous tap.
        Assert.Equal("4", TapOn(900, 200));
        var unlock = Make<setLevelUnlock>();
        // LevelName 2 with LevelNumber 1 saves Level2 as 1, which unlocks the right slot on the
        // next tap.
        unlock.LevelName = 2;
        unlock.LevelNumber = 1;
        Frames(1);
        Assert.Equal(1, Pref("Level2"));
        Assert.Equal("5", TapOn(900, 200));
        Assert.Equal("9", TapOn(1200, 650));
        // Page1 is switched off so its buttons cannot answer taps meant for Page2.
        page.gameObject.SetActive(false);
        Make<Page2>();
        Assert.Equal("10", TapOn(300, 200));
        Assert.Equal("10", TapOn(600, 450));
        PlayerPrefs.SetInt("Level9", 1);
        // The bottom middle slot of Page2 stays on "10" until Level9 is saved.
        Assert.Equal("14", TapOn(600, 450));
        Assert.Equal("1", TapOn(60, 650));
    }

    [Fact]
    public void SettingsAreSavedAndEachPairOfButtonsMarksItsOwnSetting()
    {
        var settings = Make<Settings>();
        var marks = Make<LoadSetSettings>();
        void Press(string button) { PlayerLoop.Send(settings.gameObject, button); Frames(1); }
        // Reads the colour of the Image that Make put on the named mark object.
        Color Mark(string button) => Field(marks, button).GetComponent<Image>().color;

        Press("AntialisingMedium");
        // Quality is set to 2 while 4 is saved and marked, so the stored value and the applied
        // value differ.
        Assert.Equal((2, 4), (QualitySettings.antiAliasing, Pref("AntiAliasingSetting")));
        Assert.Equal(marks.colorSet, Mark("AntiAliasingSetting4"));
        Assert.Equal(marks.colorBasic, Mark("AntiAliasingSetting8"));

        Press("EffectsOff");
        Press("ColorAdjOn");
        // Each pair changes only its own marks; setting colour adjustment leaves the effect marks
        // as they were.
        Assert.Equal((marks.colorSet, marks.colorBasic), (Mark("EffectOff"), Mark("EffectOn")));
        Assert.Equal((marks.colorSet, marks.colorBasic), (Mark("ColorAdjOn"), Mark("ColorAdjOff")));
        Press("EffectsOn");
        Press("ColorAdjOff");
        Assert.Equal((marks.colorSet, marks.colorBasic), (Mark("EffectOn"), Mark("EffectOff")));
        Assert.Equal((marks.colorSet, marks.colorBasic), (Mark("ColorAdjOff"), Mark("ColorAdjOn")));

        Press("SoundOff");
        Press("MusicOn");
        // Both pressed buttons are marked, and both keys are expected to be saved as 1.
        Assert.Equal((1, 1), (Pref("SoundOn"), Pref("MusicOn")));
        Assert.Equal((marks.colorSet, marks.colorSet), (Mark("SoundOff"), Mark("MusicOn")));

        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var music = camera.AddComponent<AudioSource>();
        // The music source sits on the object tagged MainCamera, and it plays only while music is
        // set on.
        Press("TurnMusicOnInScene");
        Assert.True(music.isPlaying);
        Press("MusicOff");
        Press("TurnMusicOnInScene");
        Assert.False(music.isPlaying);

        Press("ResetAll");
        Assert.Empty(PlayerLoop.SavedPrefs);
    }

    [Fact]
    public void TheMusicButtonShownFollowsTheSavedMusicSetting()
    {
        var toggle = Make<TurnSoundOnOff>();
        toggle.SoundOn.SetActive(false);
        toggle.SounfOff.SetActive(false);
        Frames(1);
        // With nothing saved, the SoundOn object is shown and SounfOff is hidden.
        Assert.True(toggle.SoundOn.activeSelf);
        Assert.False(toggle.SounfOff.activeSelf);
        toggle.MusicOn();
        Frames(1);
        Assert.True(toggle.SounfOff.activeSelf);
    }

    [Fact]
    public void CountersShowCoinsGemsAndTheLevelFromOne()
    {
        PlayerPrefs.SetInt("Points", 42);
        PlayerPrefs.SetInt("Gems", 3);
        PlayerPrefs.SetInt("LevelCounterNum", 4);
        var display = Make<DisplayPoints>();
        var menu = Make<PointsDisplayMainMenu>();
        Frames(1);
        // The level text adds one to the saved counter: 4 is shown as Level 5.
        Assert.Equal(("Coins: 42", "3", "Level 5"), (display.mytext.text, display.gemsCount.text, display.levelinsicator.text));
        Assert.Equal("Coins: 42", menu.mytext.text);
    }

    [Fact]
    public void ResetAllWipesEverySavedValueWhenItStarts()
    {
        PlayerPrefs.SetInt("Points", 500);
        PlayerPrefs.SetString("Message", "you made it");
        // The reset runs on the first frame and must remove string keys as well as ints.
        Make<resetAll>();
        Frames(1);
        Assert.Empty(PlayerLoop.SavedPrefs);
    }
}
