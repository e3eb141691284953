// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an ad service is not rebuilt. A
// banner remembers and prints whether it shows; an interstitial is loaded by its request, shows once
// and then reports that it closed.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        string unitId;
        bool loaded;
        public bool showing { get; private set; }

        public BannerView(string adUnitId, AdSize size, AdPosition position) { unitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Host.Log("[ads] banner loaded " + unitId);
        }

        public void Show()
        {
            showing = loaded;
            Host.Log("[ads] banner shown");
        }

        public void Hide()
        {
            showing = false;
            Host.Log("[ads] banner hidden");
        }
    }

    public class InterstitialAd
    {
        string unitId;
        bool loaded;
        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) { unitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Host.Log("[ads] interstitial loaded " + unitId);
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Host.Log("[ads] admob interstitial shown");
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy() { loaded = false; }
    }

    public class RewardBasedVideoAd { }
}
