using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client for native express ads.
    public interface INativeExpressAdClient
    {
        // Raised when an ad is loaded into the native express ad view.
        event EventHandler<EventArgs> OnAdLoaded;
        // Raised when an ad fails to load into the native express ad view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised when the ad is displayed full screen view.
        event EventHandler<EventArgs> OnAdOpening;
        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;
        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a native express ad at the specified position on screen.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        // Create a native express ad at the specified x and y coordinates on screen.
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        // Load an add into this NativeExpressAdView.
        void LoadAd(AdRequest request);

        // Show native express ad on the screen.
        void ShowNativeExpressAdView();

        // Removes an existing NativeExpressAdView from the screen.
        void HideNativeExpressAdView();

        // Destroy the native express ad view.
        void DestroyNativeExpressAdView();
    }
}
