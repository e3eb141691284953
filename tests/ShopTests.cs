/*
 * Exercises the shop screen: tools bought with stars, store buttons that fail without an approved
 * purchase, rewarded videos in the shop and on game over, and the in-app button. Tests that seed
 * PlayerPrefs relaunch afterwards, so the launch loads the seeded values.
 */
using System.Linq;
using CompleteProject;
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
    [Fact]
    public void TheShopSellsToolsForStarsAndItsStoreButtonsAnswerUnpaid()
    {
        Launch();
        PlayerPrefs.SetInt("TotalStarsSave", 60);
        LaunchPlayed();
        Game.ShopButton();
        Assert.True(Obj("Shop").activeSelf);
        Assert.False(Obj("MainMenu").activeSelf);
        Assert.Equal("60", TextOf("TotalStars"));
        var shop = Find<ShopManager>();
        Printed();
        // With 60 stars the laser is refused with a Denied sound, and nothing is spent.
        shop.leaerButton();
        Assert.Contains("[sound] Denied", Printed());
        Assert.Equal(60, GameManager.totalstars);
        shop.frozzenButton();
        // The ice tool costs 50 here: 60 minus 50 leaves 10 shown, and one Ice is saved.
        Assert.Equal("10", TextOf("TotalStars"));
        Assert.Equal(1, PlayerPrefs.GetInt("IceSave"));
        shop.smalePackButton();
        Assert.Equal(60, PlayerPrefs.GetInt("TotalStarsSave"));

        // None of these store calls is approved, so each prints an unpaid or failed result, and
        // the remove-ads flag stays 0.
        Find<Purchaser>().BuyMiniPack();
        Game.RemoveAdsButton();
        Find<Purchaser>().RestorePurchases();
        string store = Printed();
        Assert.Contains("stars500: unpaid", store);
        Assert.Contains("removeads: unpaid", store);
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", store);
        Assert.Equal(0, PlayerPrefs.GetInt("RemoveAdsSave"));
        Assert.Equal(60, GameManager.totalstars);

        Game.CloseShope();
        Assert.True(Obj("MainMenu").activeSelf);
        // The shop is hidden only after a closing delay, so its state is checked after waiting 0.6
        // s.
        Wait(0.6f);
        Assert.False(Obj("Shop").activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void ARewardedVideoPaysItsOffersToolOrTwentyStars()
    {
        Launch();
        PlayerPrefs.SetInt("LevelSave", 2);
        LaunchPlayed();
        Game.ShopButton();
        // With LevelSave 2 exactly one tool offer is visible. Its videoId from 1 to 4 picks the
        // save key, for example id 3 gives ShieldSave.
        var offer = Game.videoAdsObj_Tools.Single(o => o.activeSelf).GetComponent<VideoAd>();
        string save = new[] { "IceSave", "LeaserSave", "ShieldSave", "ShotSave" }[offer.videoId - 1];
        // Calls the watch button by object name through the command path, rather than calling the
        // method directly.
        Program.Command(offer.name + "/VideoAd.watchButton");
        Wait(0.2f);
        Assert.Equal(1, PlayerPrefs.GetInt(save));
        Assert.False(offer.gameObject.activeSelf);
        Game.CloseShope();

        StartLevelRound();
        // The false argument leads to game over, and the wait below relies on it.
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        Obj("VideoStars_GameOver").GetComponent<VideoAd>().watchButton();
        Wait(0.2f);
        // The game-over video pays 20 stars into the save, and a popup shows them for under 2 s.
        Assert.Equal(20, PlayerPrefs.GetInt("TotalStarsSave"));
        Assert.True(Obj("ShowStars_GameOver").activeSelf);
        Wait(2);
        Assert.False(Obj("ShowStars_GameOver").activeSelf);
        AssertNoErrors();
    }

    [Fact]
    public void AnInAppButtonBuysTheSimplePackAndTheStoreAnswersUnpaid()
    {
        LaunchPlayed();
        Printed();
        // Without approval this button asks the store for the product printed as stars100, the
        // purchase fails, and stars stay at 0.
        Find<InAppManager>().InApp_500Stars();
        string printed = Printed();
        Assert.Contains("stars100: unpaid", printed);
        Assert.Contains("OnPurchaseFailed: FAIL.", printed);
        Assert.Equal(0, GameManager.totalstars);
    }
}
