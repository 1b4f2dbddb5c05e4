/*
 * The ad service stand-in (the ad service can't be had here): a banner or interstitial client that
 * shows nothing. It logs the ad unit and the position of what it would show, and every ad loads.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    public class AdServiceClient : IBannerClient, IInterstitialClient
    {
        private string ad;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            ad = "banner " + adUnitId + " (" + adSize.width + "x" + adSize.height + ") at " + position;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
            ad = "banner " + adUnitId + " (" + adSize.width + "x" + adSize.height + ") at " + x + ", " + y;
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            ad = "interstitial " + adUnitId + " over the screen";
        }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ad loaded: " + ad);
            // OnAdLoaded is raised here, inside LoadAd and before it returns. The real Google
            // Mobile Ads plug-in raises it later, once the network request completes, or raises
            // OnAdFailedToLoad instead.
            if (OnAdLoaded != null)
            {
                OnAdLoaded(this, EventArgs.Empty);
            }
        }

        public bool IsLoaded()
        {
            return ad != null;
        }

        public void ShowBannerView()
        {
            Debug.Log("Ad shown: " + ad);
        }

        public void HideBannerView()
        {
            Debug.Log("Ad hidden: " + ad);
        }

        public void DestroyBannerView()
        {
            ad = null;
        }

        public void ShowInterstitial()
        {
            Debug.Log("Ad shown: " + ad);
        }

        public void DestroyInterstitial()
        {
            ad = null;
        }
    }
}
