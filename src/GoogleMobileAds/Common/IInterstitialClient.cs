using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client for interstitial ads.
    public interface IInterstitialClient
    {
        // Raised when the ad finishes loading.
        event EventHandler<EventArgs> OnAdLoaded;
        // Raised when the ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised when the ad is displayed full screen view.
        event EventHandler<EventArgs> OnAdOpening;
        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;
        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create an interstitial ad pinned to an ad unit ID that can be obtained from the Google
        // AdMob UI.
        void CreateInterstitialAd(string adUnitId);

        // Load an ad into the reference to this ad object.
        void LoadAd(AdRequest request);

        // Check if ad is loaded and ready to be displayed.
        bool IsLoaded();

        // Show ad on screen.
        void ShowInterstitial();

        // Destroy the interstitial ad.
        void DestroyInterstitial();
    }
}
