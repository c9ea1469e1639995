// Stand-in for the Google Mobile Ads SDK (not rebuilt): an ad loads at once, and showing one raises
// the events a watched ad raises (opening, reward earned, closed).
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdErrorEventArgs : EventArgs { public string Message { get; set; } }
    public class Reward : EventArgs { }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() { return new AdRequest(); } }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) { Debug.Log("[Mobile Ads] initialized"); }
    }

    public class BannerView { }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; }
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("[Mobile Ads] interstitial watched");
        }
    }

    public class RewardedAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        public event EventHandler<AdErrorEventArgs> OnAdFailedToLoad, OnAdFailedToShow;
        public event EventHandler<Reward> OnUserEarnedReward;
        public RewardedAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public bool IsLoaded() { return loaded; }
        public void Show()
        {
            if (!loaded) { OnAdFailedToShow?.Invoke(this, new AdErrorEventArgs { Message = "not loaded" }); return; }
            loaded = false;
            Debug.Log("[Mobile Ads] rewarded ad watched");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnUserEarnedReward?.Invoke(this, new Reward());
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
