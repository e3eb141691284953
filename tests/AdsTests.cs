/*
 * Plays whole rounds through the shared Play harness and checks the ad flow from the "[ads]" lines
 * the game prints. LoseARound drives one lost round back to the home screen, and each fact
 * compares the printed output after each round.
 */
using UnityEngine;
using Xunit;

public class AdsTests : Play
{
    /// <summary>
    /// Starts a round and taps the wrong colour for the nearest enemy so the round is lost. It
    /// waits for the game-over screen, then returns home so any ad tied to the ended round has time
    /// to print.
    /// </summary>
    static void LoseARound()
    {
        StartLevelRound();
        TapColourOfNearest(false);
        WaitUntil(() => Obj("GameOver").activeSelf);
        Wait(1.5f);
        Game.HomeButton();
        Wait(2);
    }

    [Fact]
    public void TheBannerShowsDuringRoundsAndAnInterstitialFollowsTwoEndedRoundsChartboostFirst()
    {
        LaunchPlayed();
        // The result is dropped so that later reads hold only output from the rounds that follow.
        Printed();
        LoseARound();
        string first = Printed();
        Assert.True(first.IndexOf("[ads] banner shown") < first.IndexOf("[ads] banner hidden"));
        Assert.DoesNotContain("interstitial shown", first);
        LoseARound();
        string second = Printed();
        Assert.Contains("[ads] chartboost cached", second);
        Assert.Contains("[ads] admob interstitial shown", second);
        // After the interstitial, the ended-round counter is back at 0.
        Assert.Equal(0, GameManager.showAds);
        LoseARound();
        LoseARound();
        // Two more ended rounds bring the next interstitial, and this time Chartboost shows it.
        Assert.Contains("[ads] chartboost interstitial shown", Printed());
        AssertNoErrors();
    }

    [Fact]
    public void RemovedAdsShowNone()
    {
        Launch();
        // The flag is written between two launches so the relaunched game starts with ads removed.
        PlayerPrefs.SetInt("RemoveAdsSave", 1);
        LaunchPlayed();
        Printed();
        LoseARound();
        LoseARound();
        string printed = Printed();
        Assert.DoesNotContain("[ads] banner", printed);
        Assert.DoesNotContain("interstitial shown", printed);
    }
}
