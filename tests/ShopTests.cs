/*
 * Tests the outfit and powerup shops, which keep the shown item as an index in PlayerPrefs and
 * show the sprite Character plus (index + 1). On purchase a shop deducts Points, sets an owned
 * flag named by the owned key plus the index, and saves the index as the worn choice. The shops
 * table lets one set of checks run against five page classes, whose serialized fields are read by
 * name through Field. Press sends a button message and then advances a frame before any check.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    // Each shop page: its class, the key of the shown index, the price key, the owned key, the
    // worn key and the price of each index.
    static readonly (Type page, string num, string price, string owns, string wears, int[] prices)[] shops =
    {
        (typeof(ChangeCharacter), "CharacternNum", "PlayerCharacterPrice", "PlayerOwnsCharacter", "PlayerClothes", new[] { 0, 400, 400, 460, 460, 570, 570 }),
        (typeof(ChangeBeard2), "BeardNum", "PlayerBeardPrice", "PlayerOwnsBeard", "PlayerBeard", new[] { 0, 40, 120, 300, 330, 550, 820, 920 }),
        (typeof(ChangeEyebrows2), "EyebrowsNum", "PlayerEyebrowsPrice", "PlayerOwnsEyebrows", "PlayerEyebrows", new[] { 0, 40, 120, 310, 450, 720, 810 }),
        (typeof(ChangeGlasses2), "GlassesNum", "PlayerGlassesPrice", "PlayerOwnsGlasses", "PlayerGlasses", new[] { 0, 40, 120, 300, 330, 450, 650, 700, 940 }),
        (typeof(ChangeHair2), "HairNum", "PlayerHairPrice", "PlayerOwnsHair", "PlayerHair", new[] { 0, 30, 110, 300, 420, 700, 920 }),
    };

    /// <summary>
    /// Buttons are pressed by message name, the way the UI calls them, and the extra frame lets the
    /// page update before anything is asserted.
    /// </summary>
    static void Press(Component page, string button)
    {
        PlayerLoop.Send(page.gameObject, button);
        Frames(1);
    }

    [Fact]
    public void BuyingAnOutfitTakesItsPriceMarksItOwnedAndWearsIt()
    {
        // With 1000 coins, the second outfit costs 400, which leaves 600 after the purchase.
        PlayerPrefs.SetInt("Points", 1000);
        var shop = Make<ChangeCharacter>();
        shop.BuyDialog.SetActive(false);
        Press(shop, "NextCharacter");
        Assert.Equal("Character2", shop.Image.sprite.name);
        Assert.Equal("Buy this item for 400 coins?", shop.CostMessage.GetComponent<Text>().text);
        Assert.True(shop.BuyBtn.activeSelf);
        Assert.False(shop.SetBtn.activeSelf);
        // The action button only opens the buy dialog, and the purchase completes after
        // BuyForCoins and then BuyCharacter are pressed.
        Press(shop, "SetCharacterAction");
        Assert.True(shop.BuyDialog.activeSelf);
        Press(shop, "BuyForCoins");
        Press(shop, "BuyCharacter");
        Assert.Equal((600, 1, 1), (Pref("Points"), Pref("PlayerOwnsCharacter1"), Pref("PlayerClothes")));
        // Once the item is owned, the set button replaces the buy button.
        Assert.True(shop.SetBtn.activeSelf);
        Assert.False(shop.BuyBtn.activeSelf);
    }

    [Fact]
    public void EveryShopWrapsAroundPricesEachItemAndRefusesTooPoorBuyers()
    {
        foreach (var shop in shops)
        {
            PlayerLoop.Reset();
            Component page = Make(shop.page);
            Field(page, "BuyDialog").SetActive(false);
            Field(page, "ErrorDialog").SetActive(false);
            Frames(1);
            // Pressing Next once per item ends back at index 0; for the seven characters, i = 7
            // gives 7 % 7 = 0.
            for (int i = 1; i <= shop.prices.Length; i++)
            {
                Press(page, "NextCharacter");
                int index = i % shop.prices.Length;
                Assert.Equal(index, Pref(shop.num));
                Assert.Equal(shop.prices[index], Pref(shop.price));
                Assert.Equal("Character" + (index + 1), Field<Image>(page, "ImageMainCharacter").sprite.name);
            }
            // Prev from index 0 wraps to the last item, which is the dearest in each price table.
            Press(page, "PrevCharacter");
            Assert.Equal(shop.prices.Length - 1, Pref(shop.num));
            int top = shop.prices[^1];

            // Being one coin short opens the error dialog, which shows the price, instead of the
            // buy dialog.
            PlayerPrefs.SetInt("Points", top - 1);
            Press(page, "SetCharacterAction");
            Assert.False(Field(page, "BuyDialog").activeSelf);
            Assert.True(Field(page, "ErrorDialog").activeSelf);
            Assert.Equal("price: " + top, Field<Text>(page, "ErrorCoinsDisplay").text);

            // Having exactly the price is enough, and buying leaves 0 coins.
            PlayerPrefs.SetInt("Points", top);
            Press(page, "SetCharacterAction");
            Assert.True(Field(page, "BuyDialog").activeSelf);
            Press(page, "BuyForCoins");
            Press(page, "BuyCharacter");
            Assert.Equal((0, 1, shop.prices.Length - 1), (Pref("Points"), Pref(shop.owns + (shop.prices.Length - 1)), Pref(shop.wears)));
            Assert.True(Field(page, "SetBtn").activeSelf);
        }
    }

    [Fact]
    public void ShopsAskInGermanOnAGermanPhone()
    {
        Application.systemLanguage = SystemLanguage.German;
        foreach (var shop in shops)
        {
            Component page = Make(shop.page);
            // Index 1 is set after Make but before the first frame, so the page prices the second
            // item in German.
            PlayerPrefs.SetInt(shop.num, 1);
            Frames(1);
            string asked = Field(page, "CostMessage").GetComponent<Text>().text;
            Assert.StartsWith("Möchtest du d", asked);
            Assert.Contains(" für " + shop.prices[1] + " ", asked);
        }
    }

    [Fact]
    public void TheWornLookFollowsTheSavedChoices()
    {
        // Each worn index i selects texture Character plus (i + 1) and the preview sprite for that
        // part plus (i + 1), so beard 7 gives Character8 and Beard8.
        PlayerPrefs.SetInt("PlayerClothes", 2);
        PlayerPrefs.SetInt("PlayerBeard", 7);
        PlayerPrefs.SetInt("PlayerEyebrows", 6);
        PlayerPrefs.SetInt("PlayerGlasses", 8);
        PlayerPrefs.SetInt("PlayerHair", 1);
        PlayerPrefs.SetInt("Palyer", 4);
        Component[] worn = { Make<PlayerMaterial>(), Make<ChangeBeard>(), Make<ChangeEyebrows>(), Make<ChangeGlasses>(), Make<ChangeHair>() };
        // Renderers are added before the first frame, when the parts apply the saved choices to
        // their material.
        foreach (Component c in worn)
            c.gameObject.AddComponent<Renderer>();
        var body = Make<changeCharacter>();
        body.gameObject.AddComponent<Renderer>();
        var preview = Make<SetSelectedCharacterItems>();
        Frames(1);
        Assert.Equal(new[] { "Character3", "Character8", "Character7", "Character9", "Character2" },
            Array.ConvertAll(worn, c => c.GetComponent<Renderer>().material.mainTexture.name));
        Assert.Same(body.textureGreen, body.GetComponent<Renderer>().material);
        Assert.Equal(new[] { "Character3", "Beard8", "Eyebrows7", "Glasses9", "Hair2" }, Array.ConvertAll(
            new[] { preview.CharacterLayer, preview.BeardLayer, preview.EyebrowsLayer, preview.GlassesLayer, preview.HairLayer }, l => l.sprite.name));

        PlayerPrefs.SetInt("PlayerHair", 0);
        // ResetToRealCharacter reads the saved hair again, so index 0 now gives Hair1.
        PlayerLoop.Send(preview.gameObject, "ResetToRealCharacter");
        Assert.Equal("Hair1", preview.HairLayer.sprite.name);
    }

    [Fact]
    public void PowerupsAreBrowsedBoughtCountedAndChosen()
    {
        PlayerPrefs.SetInt("Points", 100);
        var shop = Make<NextPowerup>();
        shop.BuyDialog.SetActive(false);
        shop.ErrorDialog.SetActive(false);
        var counts = Make<PowerupCountDisplay>();
        // Prev from powerup 0 wraps to 4, the last of the five powerups.
        Press(shop, "PrevCharacter");
        Assert.Equal((4, "double coins"), (Pref("PowerupNum"), shop.textObject.GetComponent<Text>().text));
        Press(shop, "NextCharacter");
        Assert.Equal((0, "protective shield"), (Pref("PowerupNum"), shop.textObject.GetComponent<Text>().text));
        Press(shop, "CheckCoins");
        Assert.True(shop.BuyDialog.activeSelf);
        // Two shields and one slow-motion powerup take 75 of the 100 coins, which leaves 25, and
        // the counters then show 2, 1 and 0.
        Press(shop, "PopupBuy");
        Press(shop, "PopupBuy");
        Press(shop, "NextCharacter");
        Press(shop, "PopupBuy");
        Assert.Equal((25, 2, 1), (Pref("Points"), Pref("ShieldPowerupCount"), Pref("SlowmoPowerupCount")));
        Assert.Equal(("2", "1", "0"), (counts.Count1.GetComponent<Text>().text, counts.Count2.GetComponent<Text>().text, counts.Count3.GetComponent<Text>().text));
        // 24 coins are too few for the powerup now shown, so the error dialog opens instead of the
        // buy dialog.
        PlayerPrefs.SetInt("Points", 24);
        Press(shop, "CheckCoins");
        Assert.True(shop.ErrorDialog.activeSelf);

        var chooser = Make<PowerupsActivator>();
        // Choosing powerup 1 shows the OK button, while powerup 5 shows the ad button instead.
        chooser.Powerup1();
        Assert.Equal((1, true, false), (Pref("PowerupChoosen"), chooser.OKBtn.activeSelf, chooser.AdBtn.activeSelf));
        chooser.Powerup5();
        Assert.Equal((5, false, true), (Pref("PowerupChoosen"), chooser.OKBtn.activeSelf, chooser.AdBtn.activeSelf));
    }

    [Fact]
    public void SwagPowerupHoldsTheBodyNearFourWithoutGravityForFiveSeconds()
    {
        var swag = Make<SWAGpowerup>("Player");
        var body = swag.gameObject.AddComponent<Rigidbody>();
        swag.transform.position = new Vector3(0, 9, 0);
        Frames(1);
        // Activation turns gravity off and pins the height at 4 on each frame, even after the body
        // is moved to 1.
        PlayerLoop.Send(swag.gameObject, "ActivatePowerup");
        Assert.False(body.useGravity);
        Frames(1);
        Assert.Equal(4, swag.transform.position.y);
        swag.transform.position = new Vector3(0, 1, 0);
        Frames(1);
        Assert.Equal(4, swag.transform.position.y);
        // After 252 frames from activation, gravity is back, holdPosition reads no and the body
        // falls below 4. The 250 frames match five seconds at the same rate as the sharing
        // prompt's 500 frames for ten.
        Frames(250);
        Assert.True(body.useGravity);
        Assert.Equal("no", swag.holdPosition);
        Frames(10);
        Assert.True(swag.transform.position.y < 4);
    }
}
