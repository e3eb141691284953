/*
 * Drives every ad in the game: an AdMob banner and interstitial, a Chartboost interstitial and a
 * Unity Ads video. Each ad is shown only while the PlayerPrefs key RemoveAdsSave is 0. Start loads
 * the banner and the interstitial, hides the banner until ShowBanner is called, and finds the
 * UnityAds object. When an AdMob interstitial closes, a new one is loaded. The show methods reset
 * GameManager's ad counters whether or not an ad actually appeared.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class AdsManager : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start. ShowUnityAd needs this object to exist and to carry a
    /// UnityAdsRewardedButton.
    /// </summary>
    public static GameObject UnityAdsObject;

    private static string adUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
    private static string interstitialId = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    private static BannerView bannerView;
    private static InterstitialAd interstitial;
    private static RewardBasedVideoAd rewardBasedVideo;


    // Use this for initialization
    void Start()
    {
        CreateBannerRequest();
        CreateinterstitialRequest();
        // The banner starts loading at once but stays hidden until ShowBanner runs.
        HideBanner();
        UnityAdsObject = GameObject.Find("UnityAds");
    }

    static void CreateBannerRequest()
    {
        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    static void CreateinterstitialRequest()
    {
        interstitial = new InterstitialAd(interstitialId);
        // HandleOnAdClosed unsubscribes this handler before building the next ad, so each
        // interstitial has exactly one subscription.
        interstitial.OnAdClosed += HandleOnAdClosed;
        // load a new interstitial.
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public static void ShowBanner()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so ads show until RemoveAdsSave is saved
        // with a nonzero value.
        if (PlayerPrefs.GetInt("RemoveAdsSave") == 0)
        {
            bannerView.Show();
        }
    }

    public static void HideBanner()
    {
        if (PlayerPrefs.GetInt("RemoveAdsSave") == 0)
        {
            bannerView.Hide();
        }
    }

    public static void ShowInterstitial()
    {
        if (PlayerPrefs.GetInt("RemoveAdsSave")==0)
        {
            // Check Chartboost before AdMob
            if (Chartboost.hasInterstitial(CBLocation.HomeScreen))
            {
                Chartboost.showInterstitial(CBLocation.HomeScreen);
            }
            else
            {
                Chartboost.cacheInterstitial(CBLocation.HomeScreen);

                if (interstitial.IsLoaded())
                {
                    interstitial.Show();
                }
            }
        }
        // This sits outside the RemoveAdsSave check, so the counter resets even when ads are
        // removed or none was ready.
        GameManager.showAds = 0;// Allow Again Show Ads.
    }

    public static void ShowUnityVideoAd()
    {
        if (PlayerPrefs.GetInt("RemoveAdsSave") == 0)
        {
            // If the video is not ready, this falls back to ShowInterstitial, which resets showAds
            // itself as well.
            if (Advertisement.IsReady())
            {
                // Show Video Ad
                Advertisement.Show();
            }
            else
            {
                //Show Admob Interstitial
                ShowInterstitial();
            }
        }
        //Allow Again Show Ads.
        GameManager.showAds = 0;
        GameManager.showVideoAd = 0;
    }

    public static void ShowUnityAd()
    {
        UnityAdsObject.GetComponent<UnityAdsRewardedButton>().ShowUnityAds();
    }

    static void HandleOnAdClosed(object sender, System.EventArgs args)
    {
        // The closed ad is destroyed and a fresh request is loaded, so the next ShowInterstitial
        // has something to show.
        interstitial.Destroy();
        interstitial.OnAdClosed -= HandleOnAdClosed;
        CreateinterstitialRequest();
    }
}
