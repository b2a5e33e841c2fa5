// Stand-in for the Chartboost SDK (an ad service): no ads are fetched or shown here. It prints what it is
// asked, and a rewarded video shown after it was cached reports itself complete.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name) { this.name = name; }
        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        static readonly List<CBLocation> videos = new List<CBLocation>();
        public static event Action<CBLocation, int> didCompleteRewardedVideo;

        public static void cacheInterstitial(CBLocation location) { Debug.Log("Chartboost: interstitial cached at " + location); }
        public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost: interstitial shown at " + location); }
        public static void cacheMoreApps(CBLocation location) { Debug.Log("Chartboost: more apps cached at " + location); }
        public static void showMoreApps(CBLocation location) { Debug.Log("Chartboost: more apps shown at " + location); }

        public static void cacheRewardedVideo(CBLocation location)
        {
            videos.Add(location);
            Debug.Log("Chartboost: rewarded video cached at " + location);
        }

        public static void showRewardedVideo(CBLocation location)
        {
            if (!videos.Contains(location))
            {
                Debug.Log("Chartboost: no rewarded video cached at " + location);
                return;
            }
            Debug.Log("Chartboost: rewarded video played at " + location);
            // Completion fires at once with reward 0, and the cache is never used up; the real SDK
            // raises it only after the player has watched the video.
            if (didCompleteRewardedVideo != null)
                didCompleteRewardedVideo(location, 0);
        }
    }
}
