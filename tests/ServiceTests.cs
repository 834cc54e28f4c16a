/*
 * Drives the game's sign-in, achievement, leaderboard, in-app store, sharing and language scripts
 * through the GameTest helpers. Make creates a component, Frames advances the loop so that Start
 * and Update run, Printed collects log lines and Pref reads a saved integer. Each test first seeds
 * PlayerPrefs or platform flags, because the scripts read them on their first frame. It then
 * checks the saved values and log lines the scripts leave behind. Within a test, prefs and objects
 * carry over from step to step.
 */
using Facebook.Unity;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ServiceTests : GameTest
{
    [Fact]
    public void TheMenuSignsInToGooglePlayAndShowsAchievementsAndLeaderboards()
    {
        var menu = Make<Menu>();
        // One frame lets the menu's start-up sign-in run, and the question counter goes from unset
        // to 1.
        Frames(1);
        Assert.IsType<PlayGamesPlatform>(Social.Active);
        Assert.True(Social.localUser.authenticated);
        Assert.Contains("[Play Games] Creating Android IPlayGamesClient Client", Printed);
        Assert.Equal(1, Pref("GooglePlayAuthentificationQuestion"));

        var achievements = Make<Acheivements>();
        achievements.ReportAcheivements();
        achievements.FinishedStroyFoundPizza();
        achievements.DiedFirstTime();
        achievements.ReportHighscoresLeaderboard();
        PlayerPrefs.SetInt("HighestLevelReached", 12);
        Make<Leaderboard>().HighestLevelLeaderboard();
        // The lower level 8 reported next does not replace 12 in the printed leaderboard, so the
        // highest report stands.
        PlayerPrefs.SetInt("HighestLevelReached", 8);
        Make<LeaderboardTest>().HighestLevelLeaderboard();
        menu.GoogleAcheivementsBtn();
        menu.GoogleLeaderboardBtn();
        Assert.Equal(1, Pref("FailedFirstTime"));
        Assert.Contains("Achievements: ACHIEVEMENT_ID_DIED_FIRST_TIME, ACHIEVEMENT_ID_FINISHED_STORY, ACHIEVEMENT_ID_PROGRESS", Printed);
        Assert.Contains("Leaderboards: LEADERBOARD_HIGHEST_LEVEL_ID 12, LEADERBOARD_ID_HIGHSCORES 1", Printed);
    }

    [Fact]
    public void SignInIsAskedAtMostTwiceUnaskedAndTheButtonsAskAgain()
    {
        // A counter already at 2 is past the automatic limit, so start-up only raises it to 3 and
        // leaves the user signed out.
        PlayerPrefs.SetInt("GooglePlayAuthentificationQuestion", 2);
        var menu = Make<Menu>();
        Frames(1);
        Assert.Equal(3, Pref("GooglePlayAuthentificationQuestion"));
        Assert.False(Social.localUser.authenticated);
        // Reports made while signed out create no client and do not record the first death.
        Make<Acheivements>().ReportAcheivements();
        Make<Leaderboard>().HighestLevelLeaderboard();
        Make<Acheivements>().DiedFirstTime();
        Assert.Null(PlayGamesPlatform.instance.client);
        Assert.Equal(0, Pref("FailedFirstTime"));

        // The button asks to sign in even past the limit, but this first attempt logs an error
        // instead of listing the leaderboards.
        menu.GoogleLeaderboardBtn();
        Assert.Contains("error", Printed);
        Assert.DoesNotContain("Leaderboards:", Printed);
        Assert.True(Social.localUser.authenticated);
    }

    [Fact]
    public void InTheEditorTheDummyClientFailsEverySignIn()
    {
        // In the editor the platform swaps in its dummy client, whose sign-in always fails.
        Application.isEditor = true;
        Make<Menu>();
        Frames(1);
        Assert.IsType<DummyClient>(PlayGamesPlatform.instance.client);
        Assert.False(Social.localUser.authenticated);
        Assert.Contains("Creating IPlayGamesClient in editor, using DummyClient.", Printed);
    }

    [Fact]
    public void TheStoreSellsOnlyWhatIsPaidFor()
    {
        var shop = Make<IAPManager>();
        Frames(1);
        Assert.Contains("OnInitialized: PASS", Printed);
        // Purchases are declined by default, so no coins are credited.
        shop.Buy500Coins();
        Assert.Contains("OnPurchaseFailed: FAIL. Product: '500coins', PurchaseFailureReason: PaymentDeclined", Printed);
        Assert.Equal(0, Pref("Points"));
        // Approval covers only the next purchase, so of the two buys below only the first
        // succeeds, giving 500 coins rather than 1000.
        StoreController.ApproveNextPurchase();
        shop.Buy500Coins();
        shop.Buy500Coins();
        Assert.Equal((500, 500), (Pref("Points"), Pref("CoinsAlltime")));
    }

    [Fact]
    public void EachProductAddsWhatItSells()
    {
        var shop = Make<IAPManager>();
        Frames(1);
        // Each product is approved in turn and then bought by its message name, as a button would
        // do it.
        foreach (string buy in new[] { "Buy500Coins", "Buy2000Coins", "Buy10000Coins", "Buy50000Coins", "Buy5Gems", "Buy20Gems", "Buy100Gems", "BuyNoAds" })
        {
            StoreController.ApproveNextPurchase();
            PlayerLoop.Send(shop.gameObject, buy);
        }
        // Coins add up as 500 + 2000 + 10000 + 50000 = 62500 and gems as 5 + 20 + 100 = 125, while
        // the no-ads product sets its flag to 1.
        Assert.Equal((62500, 62500, 125, 125, 1), (Pref("Points"), Pref("CoinsAlltime"), Pref("Gems"), Pref("GemsAlltime"), Pref("RemovedAllAds")));
        // An unknown product is still reported to the store as complete, and only a failure line
        // is logged.
        Assert.Equal(PurchaseProcessingResult.Complete,
            shop.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition("1coin", ProductType.Consumable)))));
        Assert.Contains("ProcessPurchase: FAIL. Unrecognized product: '1coin'", Printed);
    }

    [Fact]
    public void UnknownProductsAndUninitialisedStoresBuyNothingAndRestoreIsRefusedOnAndroid()
    {
        // This uses new GameObject instead of Make, so before the first frame the store is not
        // initialised and both calls are refused.
        var shop = new GameObject("Shop").AddComponent<IAPManager>();
        shop.Buy100Gems();
        shop.RestorePurchases();
        Assert.Contains("BuyProductID FAIL. Not initialized.", Printed);
        Assert.Contains("RestorePurchases FAIL. Not initialized.", Printed);
        Frames(1);
        // Sent without a product id, the buy is rejected, and restore is refused because the test
        // platform reports Android.
        PlayerLoop.Send(shop.gameObject, "BuyProductID");
        shop.RestorePurchases();
        Assert.Contains("BuyProductID: FAIL. Not purchasing product", Printed);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Printed);
        Assert.Equal(0, Pref("Gems"));
    }

    [Fact]
    public void SharingNeedsALoggedInUserAndTheInitialisedSdk()
    {
        var share = Make<LooseShareToFacebook>();
        // The login object is hidden first to show that the first frame turns it back on while
        // nobody is logged in.
        share.Login.SetActive(false);
        Frames(1);
        Assert.True(share.Login.activeSelf);
        // While logged out, sharing does nothing and logs nothing.
        share.FbShareBtn();
        Assert.DoesNotContain("Facebook:", Printed);
        FB.IsLoggedIn = true;
        // Once logged in but before initialisation, the SDK's error is logged instead of a share.
        share.FbShareBtn();
        Assert.Contains("Facebook: FB.Init() has not been called", Printed);
        // FBInitialize initialises the SDK on the next frame, and the share then names the highest
        // level reached.
        new GameObject("FB").AddComponent<FBInitialize>();
        Frames(1);
        PlayerPrefs.SetInt("HighestLevelReached", 7);
        share.FbShareBtn();
        Assert.Contains("Facebook: shared http://developer-site.example/ \"Level 7\"", Printed);
    }

    [Fact]
    public void ANewRecordIsOfferedForSharingOnceForTenSeconds()
    {
        new GameObject("FB").AddComponent<FBInitialize>();
        Frames(1);
        FB.IsLoggedIn = true;
        PlayerPrefs.SetInt("ShareToFacebookNext", 3);
        var prompt = Make<ShareToFacebookIfHighscore>();
        prompt.SharePrompt.SetActive(false);
        Frames(1);
        Assert.True(prompt.SharePrompt.activeSelf);
        Assert.Equal(3, Pref("ShareToFacebookNextOld"));
        // The prompt is still up 500 frames in, and two more frames hide it, so 500 frames cover
        // the ten seconds.
        Frames(499);
        Assert.True(prompt.SharePrompt.activeSelf);
        Frames(2);
        Assert.False(prompt.SharePrompt.activeSelf);
        prompt.FbShareBtn();
        Assert.Contains("Facebook: shared", Printed);

        // With the new and old values both at 3, a second prompt stays hidden.
        var again = Make<ShareToFacebookIfHighscore>();
        again.SharePrompt.SetActive(false);
        Frames(1);
        Assert.False(again.SharePrompt.activeSelf);
        FB.IsLoggedIn = false;
        PlayerPrefs.SetInt("ShareToFacebookNext", 4);
        // While logged out, the new record 4 is still copied across but not shown, so it will not
        // be offered later.
        var loggedOut = Make<ShareToFacebookIfHighscore>();
        loggedOut.SharePrompt.SetActive(false);
        Frames(1);
        Assert.Equal(4, Pref("ShareToFacebookNextOld"));
        Assert.False(loggedOut.SharePrompt.activeSelf);
    }

    [Fact]
    public void TextsAreGermanOnlyOnAGermanPhone()
    {
        var intro = Make<IntroSetLanguage>();
        Frames(1);
        // Outside German, the intro leaves its first text empty and sets both timeScale and
        // fixedDeltaTime to 0.
        Assert.Equal("", intro.Element1.text);
        Assert.Equal((0f, 0f), (Time.timeScale, Time.fixedDeltaTime));

        // Each script reads the language when it starts, so German must be set before these are
        // made.
        Application.systemLanguage = SystemLanguage.German;
        intro = Make<IntroSetLanguage>();
        var game = Make<SetLanguageGame>();
        var menu = Make<SetLanguageMenu>();
        var story = Make<SetLanguageStory>();
        Frames(1);
        Assert.Equal(("Agent Go bewegt sich immer nach rechts", "Überspringen"), (intro.Element1.text, intro.Skip.text));
        Assert.Equal(("fortsetzen", "Anschauen"), (game.Continue.text, game.ViewBtn.text));
        Assert.Equal(("Spiel Starten", "Laden", "Augenbraun"), (menu.StartGame.text, menu.Store.text, menu.Eyebrows.text));
        Assert.Equal(("Mission vorbereiten...", "Gehen wir in den Tempel"), (story.PrepareMission.text, story.EnterTemple.text));
    }
}
