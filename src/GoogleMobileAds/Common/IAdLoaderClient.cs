using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client that handles loading native ads.
    public interface IAdLoaderClient
    {
        // Raised when an ad fails to load.
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        // Raised when a custom native template ad is loaded.
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Start loading ads.
        void LoadAd(AdRequest request);
    }
}
