// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api), with no ad server: a load
// succeeds at the end of the frame with a blank ad (a banner then shows); Show and Hide write a
// line. Not the real SDK.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class Reward : EventArgs
    {
        public string Type { get; internal set; }
        public double Amount { get; internal set; }
    }

    /// <summary>What banners and interstitials share: a blank ad that loads at the end of the frame.</summary>
    public abstract class BlankAd
    {
        protected readonly string unitId;
        protected bool loaded;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        protected BlankAd(string unitId) { this.unitId = unitId; }

        public void LoadAd(AdRequest request)
        {
            Engine.AtEndOfFrame(() =>
            {
                loaded = true;
                Received();
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        protected virtual void Received() { }

        protected void Closed() { OnAdClosed?.Invoke(this, EventArgs.Empty); }
    }

    public class BannerView : BlankAd
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { }

        /// <summary>A banner shows as soon as its ad is received.</summary>
        protected override void Received() { Show(); }

        public void Show() { Console.WriteLine("[ad] banner " + unitId + " shown"); }
        public void Hide() { Console.WriteLine("[ad] banner " + unitId + " hidden"); }
    }

    public class InterstitialAd : BlankAd
    {
        public InterstitialAd(string adUnitId) : base(adUnitId) { }

        public bool IsLoaded() { return loaded; }

        /// <summary>Shows the loaded ad, which the player closes; it must be loaded again.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[ad] interstitial " + unitId + " shown");
            Closed();
        }
    }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        string unitId;
        bool loaded;

        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        internal static void Forget() { instance = null; }

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            unitId = adUnitId;
            Engine.AtEndOfFrame(() =>
            {
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            });
        }

        public bool IsLoaded() { return loaded; }

        /// <summary>Plays the blank video to its end: opening, started, rewarded with the unit's reward, closed.</summary>
        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("[ad] rewarded video " + unitId + " shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
