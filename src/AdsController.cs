using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

/// <summary>
/// Shows the interstitial and the bottom banner through the ad service's clients, each once it has
/// loaded; the ad units are set in the scene.
/// </summary>
public class AdsController : MonoBehaviour
{
    public string bannerAdUnitId;
    public string interstitialAdUnitId;

    IBannerClient banner;
    IInterstitialClient interstitial;

    public void ShowBannerAd()
    {
        banner = new AdServiceClient();
        banner.OnAdLoaded += (sender, args) => banner.ShowBannerView();
        banner.CreateBannerView(bannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
        banner.LoadAd(new AdRequest());
    }

    public void ShowInterstitialAd()
    {
        interstitial = new AdServiceClient();
        interstitial.OnAdLoaded += (sender, args) => interstitial.ShowInterstitial();
        interstitial.CreateInterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }
}
