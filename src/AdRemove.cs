/*
 * Creates a top banner and an interstitial with the Google Mobile Ads plugin when the object
 * starts. The load, failure, close and leave-application events of both ads go to handlers that
 * only log. Start requests both ads, tries to show the interstitial at once, and then calls
 * HideBannerAd. HideBannerAd switches the banner between shown and hidden using the bannerVisible
 * flag. The banner's load and failure callbacks also write that flag, so which way the next switch
 * goes depends on which callback ran last.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class AdRemove : MonoBehaviour
{
    /// <summary>
    /// Created once by RequestInterstitial; later calls reuse it and only send a new load request.
    /// </summary>
    private InterstitialAd interstitial;
    private BannerView bannerView;
    /// <summary>
    /// Holds whether the banner is taken to be shown; the banner load and failure callbacks set it,
    /// and HideBannerAd flips it.
    /// </summary>
    private bool bannerVisible = false;


    // Use this for initialization
    void Start()
    {
        this.RequestBanner();
        this.RequestInterstitial();
        // Runs in the same frame as the load request, so the ad is shown only if IsLoaded already
        // reports true; otherwise only a log line is written.
        this.ShowInterstitial();
        // Unless a banner load callback has already run, bannerVisible is still false here, so
        // this call shows the banner.
        this.HideBannerAd();
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Switches the banner rather than only hiding it: when bannerVisible is true it hides the
    /// banner and clears the flag, otherwise it shows the banner and sets the flag. RequestBanner
    /// must have run first, because bannerView is used directly.
    /// </summary>
    public void HideBannerAd()
    {
        Debug.Log("Hide Banner");
        if (bannerVisible)
        {
            bannerVisible = false;
            bannerView.Hide();
        }
        else
        {
            bannerVisible = true;
            bannerView.Show();
        }
    }

    #region Banner callback handlers

    private void RequestBanner()
    {
        Debug.Log("Request Banner");
        // Handlers are attached only when the view is first created, so repeated calls add no
        // second subscription and only load again.
        if (bannerView == null)
        {
            AdSize adSize = AdSize.Banner;
            this.bannerView = new BannerView(getBannerAdUnitID(), adSize, AdPosition.Top);

            // Called when an ad request has successfully loaded.
            this.bannerView.OnAdLoaded += (sender, args) =>
            {
                // A successful load marks the banner as shown, so the next HideBannerAd call hides
                // it.
                bannerVisible = true;
                this.HandleOnAdLoaded(sender, args);
            };

            // Called when an ad request failed to load.
            this.bannerView.OnAdFailedToLoad += (sender, args) => {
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

    /// <summary>
    /// Returns the same ad unit ID string as getIntertitialAdUnitID.
    /// </summary>
    private string getBannerAdUnitID()
    {
        return "YOUR_AD_UNIT_ID_1";
    }

    private string getIntertitialAdUnitID()
    {
        return  "YOUR_AD_UNIT_ID_1";
    }

    //Intertitial
    #region Interstitial callback handlers

    private void RequestInterstitial()
    {
        Debug.Log("Request Interstitial");
        // Follows the banner's pattern: subscribe on first creation only, then load on every call.
        if (interstitial == null)
        {
            this.interstitial = new InterstitialAd(getIntertitialAdUnitID());
            // The interstitial uses the same logging handlers as the banner, so a log line does
            // not tell which ad raised the event.
            this.interstitial.OnAdLoaded += this.HandleOnAdLoaded;
            this.interstitial.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;

            this.interstitial.OnAdClosed += this.HandleOnAdClosed;
            this.interstitial.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;
        }

        AdRequest request = new AdRequest.Builder().Build();
        this.interstitial.LoadAd(request);
    }

    private void ShowInterstitial()
    {
        // IsLoaded keeps Show from running before loading has finished; an ad that has not loaded
        // is skipped, not queued.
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
