using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client for banner ads.
    public interface IBannerClient
    {
        // Raised when an ad is loaded into the banner view.
        event EventHandler<EventArgs> OnAdLoaded;
        // Raised when an ad fails to load into the banner view.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised when the ad is displayed full screen view.
        event EventHandler<EventArgs> OnAdOpening;
        // Raised when the ad is closed.
        event EventHandler<EventArgs> OnAdClosed;
        // Raised when the ad click caused the user to leave the application.
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Create a smart banner at the specified position on screen.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Create a banner at the specified x and y coordinates on screen.
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        // Load an add into this BannerView.
        void LoadAd(AdRequest request);

        // Show view on the screen.
        void ShowBannerView();

        // Removes an existing BannerView from the screen.
        void HideBannerView();

        // Destroy the banner view.
        void DestroyBannerView();
    }
}
