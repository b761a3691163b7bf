/*
 * Keeps one ad manager alive across scene loads. The first instance to run Start becomes Instance,
 * is kept with DontDestroyOnLoad, and requests a top banner and an interstitial. Later copies ask
 * the kept instance to show its banner and load its interstitial again, then destroy themselves.
 * Other code reaches HideBannerAd, ShowInterstitial and the rewarded-video methods through
 * Instance. Banner and interstitial events go to shared handlers that only log; rewarded-video
 * events have their own handlers, and the reward handler also prints the reward's amount and type.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

/// <summary>
/// Ad manager kept across scenes; Instance points to the first object whose Start ran.
/// </summary>
public class BanerAdLaunch : MonoBehaviour
{
    private InterstitialAd interstitial;
    private BannerView bannerView;
    private bool bannerVisible = false;
    /// <summary>
    /// Static, so it outlives scene loads together with the kept object. It is set in Start, so
    /// code that reads it before the first Start finds null.
    /// </summary>
    public static BanerAdLaunch Instance;

    /// <summary>
    /// Taken from the plugin's shared RewardBasedVideoAd.Instance on the first request.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;

    

    // Use this for initialization
    void Start()
    {
        // A copy from a later load of the launch scene leaves, and the kept manager shows its
        // banner and loads an interstitial again.
        if (Instance != null && Instance != this)
        {
            // Passing false makes the kept manager show its banner.
            Instance.HideBannerAd(false);
            Instance.RequestInterstitial();
            // The return stops the copy being destroyed from overwriting Instance or creating a
            // second set of ads.
            Destroy(gameObject);
            return;
        }
        Instance = this;

        //prevent this game object destroyed when load new scene.
        DontDestroyOnLoad(gameObject);

        this.RequestBanner();
        this.RequestInterstitial();

    }

    /// <summary>
    /// The argument chooses the direction: true hides the banner and false shows it. bannerView
    /// must already have been created by RequestBanner.
    /// </summary>
    public void HideBannerAd(bool hide)
    {
        Debug.Log("Hide Banner");
        
       
            if (hide)
            {
                bannerView.Hide();
            }
            else
            {
                bannerView.Show();
            }
        
    }

    #region Banner callback handlers

    private void RequestBanner()
    {
        Debug.Log("Request Banner");
        // Handlers are attached only on first creation; every call sends a new load request.
        if (bannerView == null)
        {
            AdSize adSize = AdSize.Banner;
            this.bannerView = new BannerView(getBannerAdUnitID(), adSize, AdPosition.Top);

            // Called when an ad request has successfully loaded.
            this.bannerView.OnAdLoaded += (sender, args) =>
            {
                bannerVisible = true;
                this.HandleOnAdLoaded(sender, args);
            };

            // Called when an ad request failed to load.
            this.bannerView.OnAdFailedToLoad += (sender, args) =>
            {
                bannerVisible = false;
                this.HandleOnAdFailedToLoad(sender, args);
            };
            // Called when the ad is closed.
            this.bannerView.OnAdClosed += this.HandleOnAdClosed;

            // Called when the ad click caused the user to leave the application.
            this.bannerView.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;
        }

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }
    private void HandleOnAdLeavingApplication(object sender, EventArgs e)
    {
        Debug.Log("the ad click caused the user to leave the application");
    }

    private void HandleOnAdClosed(object sender, EventArgs e)
    {
        Debug.Log("the user returned from the app after an ad click.");
    }

    private void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs e)
    {
        Debug.Log("an ad request failed to load");
    }

    private void HandleOnAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("an ad request has successfully loaded");
    }

    #endregion

    public void RequestRewardBasedVideo()
    {
        Debug.Log("Request RewardBased Video");

        // Subscribes only on the first call, because the shared instance keeps its handlers; every
        // call then loads a new video with the rewarded ad unit ID.
        if (rewardBasedVideo == null)
        {
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            // set the events on the Ad
            rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
        }

        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, getRewaredAdUnitID());
    }

    public void ShowRewardedVideo()
    {
        // If nothing has loaded, this only logs. RequestRewardBasedVideo must be called earlier,
        // and the video must finish loading first.
        if (rewardBasedVideo != null && rewardBasedVideo.IsLoaded())
        {
            Debug.Log("Rewarded ad video loaded, show it.");
            rewardBasedVideo.Show();
        }
        else
        {
            Debug.Log("Rewarded ad video not loaded yet.");
        }
    }

   
    private void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        Debug.Log("the rewarded video ad is leaving the application");
    }

    private void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        Debug.Log("the rewarded video ad is closed");
    }

    /// <summary>
    /// The Reward argument carries a type string and an amount; here they are only printed.
    /// </summary>
    private void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        Debug.Log("the rewarded video ad has rewarded the user");
        string type = args.Type;
        double amount = args.Amount;
        print("User rewarded with: " + amount.ToString() + " " + type);
    }

    private void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        Debug.Log("the rewarded video ad has started playing");
    }

    private void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        Debug.Log("the rewarded video ad is opened");
    }

    private void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("the rewarded video ad has failed to load");
    }


    private void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        Debug.Log("the rewarded video ad has been received.");
    }

    /// <summary>
    /// Each of the three getters returns its own fixed ad unit ID string, and the three strings
    /// differ.
    /// </summary>
    private string getBannerAdUnitID()
    {
        return "YOUR_AD_UNIT_ID_2";
    }

    private string getIntertitialAdUnitID()
    {
        return "YOUR_AD_UNIT_ID_3";
    }

    private string getRewaredAdUnitID()
    {
        return "YOUR_AD_UNIT_ID_4";
    }

    //Intertitial
    #region Interstitial callback handlers

    public void RequestInterstitial()
    {
        Debug.Log("Request Interstitial");
        // Handlers are attached only when the interstitial is first created; every call loads it
        // again, as the launch-scene copy in Start relies on.
        if (interstitial == null)
        {
            this.interstitial = new InterstitialAd(getIntertitialAdUnitID());
            this.interstitial.OnAdLoaded += this.HandleOnAdLoaded;
            this.interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;

            this.interstitial.OnAdClosed += this.HandleOnAdClosed;
            this.interstitial.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;
        }

        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    /// <summary>
    /// Public so it can be called through Instance. It shows the ad only when IsLoaded is true and
    /// otherwise logs.
    /// </summary>
    public void ShowInterstitial()
    {
        if (this.interstitial != null && this.interstitial.IsLoaded())
        {
            Debug.Log("interstitial loaded, show it.");
            this.interstitial.Show();
        }
        else
        {
            Debug.Log("interstitial not loaded yet..");
        }
    }
    #endregion
}
