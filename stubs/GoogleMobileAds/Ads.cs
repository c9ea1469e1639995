// Stand-in for the Google Mobile Ads SDK (not rebuilt): an ad loads at once, and showing one raises
// the events a watched ad raises (opening, reward earned, closed).
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdErrorEventArgs : EventArgs { public string Message { get; set; } }
    public class Reward : EventArgs { public string Type { get; set; } public double Amount { get; set; } }

    public class AdRequest
    {
        public class Builder { public AdRequest Build() { return new AdRequest(); } }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) { Debug.Log("[Mobile Ads] initialized"); }
    }

    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }
    public class AdSize { public static readonly AdSize Banner = new AdSize(); public static readonly AdSize SmartBanner = new AdSize(); }

    public class BannerView
    {
        public event EventHandler<EventArgs> OnAdLoaded;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
        public void LoadAd(AdRequest request) { OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public void Show() { Debug.Log("[Mobile Ads] banner shown"); }
        public void Hide() { }
        public void Destroy() { }
    }

    public class InterstitialAd
    {
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }
        public bool IsLoaded() { return loaded; }
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("[Mobile Ads] interstitial watched");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() { }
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
            OnUserEarnedReward?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
