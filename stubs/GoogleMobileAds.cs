// Stand-in for the Google Mobile Ads plug-in (an ad service): no ads are fetched or shown here. It prints what
// it is asked, and an interstitial reports itself loaded.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }
        public void LoadAd(AdRequest request) { Debug.Log("Ads: banner " + adUnitId + " loaded"); }
        public void Destroy() { Debug.Log("Ads: banner destroyed"); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        public event EventHandler<EventArgs> OnAdLoaded;
        // nothing fails to load here
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad { add { } remove { } }

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            Debug.Log("Ads: interstitial " + adUnitId + " loaded");
            if (OnAdLoaded != null)
                OnAdLoaded(this, EventArgs.Empty);
        }

        public void Show() { Debug.Log("Ads: interstitial shown"); }
        public void Destroy() { Debug.Log("Ads: interstitial destroyed"); }
    }
}
