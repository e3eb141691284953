/*
 * Drives the store, the rewarded video offers and the gift popup through the Play harness, then
 * checks the star total and the saved counters each of them changes. Every test starts from
 * LaunchPlayed. A store purchase pays only when ApproveNextPurchase was called just before it, and
 * a call without approval must leave the total as it was.
 */
using System.Linq;
using CompleteProject;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>What the store, the rewarded videos and the gift popup pay, and what they do not.</summary>
public class RewardRulesTests : Play
{
    [Fact]
    public void APaidPurchaseCreditsItsPacksStarsOrRemovesTheAds()
    {
        LaunchPlayed();
        Game.ShopButton();
        UnityPurchasing.ApproveNextPurchase();
        Find<Purchaser>().BuyMeduimPack();
        // The approved medium pack adds 1000 stars to an empty total. The later approved
        // InApp_1000Stars call adds 100, so the save reaches 1100.
        Assert.Equal(1000, GameManager.totalstars);
        Assert.Equal("1000", TextOf("TotalStars"));
        UnityPurchasing.ApproveNextPurchase();
        Find<InAppManager>().InApp_1000Stars();
        Assert.Equal(1100, PlayerPrefs.GetInt("TotalStarsSave"));
        // No approval comes before this purchase, so the total must stay at 1100.
        Find<Purchaser>().BuyExtraPack();
        Assert.Equal(1100, GameManager.totalstars);

        UnityPurchasing.ApproveNextPurchase();
        Game.RemoveAdsButton();
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAdsSave"));
        // Clears the printed log, so the two ad calls below are judged only on their own output.
        Printed();
        AdsManager.ShowBanner();
        AdsManager.ShowInterstitial();
        Assert.DoesNotContain("[ads]", Printed());
    }

    [Fact]
    public void EachVideoOfferPaysItsOwnToolAndASkippedOrFailedVideoPaysNothing()
    {
        LaunchPlayed();
        Game.ShopButton();
        string[] saves = { "IceSave", "LeaserSave", "ShieldSave", "ShotSave" };
        for (int id = 1; id <= 4; id++)
        {
            var offer = Game.videoAdsObj_Tools.First(o => o.GetComponent<VideoAd>().videoId == id);
            offer.SetActive(true);
            offer.GetComponent<VideoAd>().watchButton();
            Wait(0.2f);
            // After offer id, the first id keys must hold 1 and the rest 0. For example, id 2
            // expects {1,1,0,0}, which also proves that each offer paid only its own tool.
            Assert.Equal(saves.Select((s, i) => i < id ? 1 : 0), saves.Select(PlayerPrefs.GetInt));
        }
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            // Forces the result of the next video. A skipped or failed watch must leave IceSave at
            // 1 and keep the offer visible.
            Advertisement.nextResult = result;
            var offer = Game.videoAdsObj_Tools[0];
            offer.SetActive(true);
            offer.GetComponent<VideoAd>().watchButton();
            Wait(0.2f);
            Assert.Equal(1, PlayerPrefs.GetInt("IceSave"));
            Assert.True(offer.activeSelf);
        }
    }

    [Fact]
    public void EachGiftPrizeGrantsAndSavesItsReward()
    {
        LaunchPlayed();
        string[] saves = { "IceSave", "LeaserSave", "ShieldSave", "ShotSave" };
        for (int prize = 0; prize < 9; prize++)
        {
            // Searches seeds 0 to 999 for the first one whose first Random.Range(0, 9) draw equals
            // the prize index, then reseeds with it. The gift draw is then expected to land on
            // that prize, which the sprite check confirms.
            int p = prize, seed = Enumerable.Range(0, 1000).First(s => { Random.InitState(s); return Random.Range(0, 9) == p; });
            Random.InitState(seed);
            GameManager.ShowTakingGift();
            Wait(0.2f);
            Assert.Same(Find<GiftController>().prize[prize], Obj("Prize").GetComponent<SpriteRenderer>().sprite);
            // Prize 8 pays 30 stars and every other prize pays one unit.
            Assert.Equal(prize == 8 ? "30" : "1", TextOf("GiftPrize"));
        }
        // Prizes 0 to 7 pay one unit each and every tool save ends at 2, so each of the four tools
        // is paid by two prizes.
        Assert.Equal(new[] { 2, 2, 2, 2 }, saves.Select(PlayerPrefs.GetInt));
        Assert.Equal(30, PlayerPrefs.GetInt("TotalStarsSave"));
    }
}
