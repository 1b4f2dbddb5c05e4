/*
 * Contract for initializing the mobile ads client with an app ID.
 */
namespace GoogleMobileAds.Common
{
    public interface IMobileAdsClient
    {
        // Set the App ID used for your app. You can find your app ID in the AdMob UI.
        void Initialize(string appId);
    }
}
