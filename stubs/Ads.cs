// Stand-ins for the AdMob and Chartboost plug-ins: no network. A load makes an ad ready at once;
// showing a ready one prints it, raises onAdOpened, and onAdClosed on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public delegate void AdmobEventHandler(string eventName, string msg);
    public enum AdSize { SmartBanner }
    public enum AdPosition { BOTTOM_CENTER }

    public static class AdmobEvent
    {
        public const string onAdOpened = "onAdOpened", onAdClosed = "onAdClosed";
    }

    public class Admob
    {
        internal static Admob instance;
        bool interstitialReady, rewardedVideoReady;
        public event AdmobEventHandler bannerEventHandler, interstitialEventHandler, rewardedVideoEventHandler;

        public static Admob Instance() => instance ??= new Admob();
        /// <summary>
        /// The IDs are ignored and nothing is set up here, unlike the plug-in, which initialises
        /// its SDK.
        /// </summary>
        public void initAdmob(string bannerID, string interstitialID) { }
        public void setForChildren(bool forChildren) { }
        public void setTesting(bool testing) { }
        public void showBannerRelative(AdSize size, AdPosition position, int marginY) => Console.WriteLine($"[ad] banner shown at {position}");
        public void removeBanner() => Console.WriteLine("[ad] banner removed");
        /// <summary>
        /// A load here makes the ad ready at once with no request, whereas the plug-in fetches over
        /// the network and can fail.
        /// </summary>
        public void loadInterstitial() => interstitialReady = true;
        public bool isInterstitialReady() => interstitialReady;
        public void loadRewardedVideo(string id) => rewardedVideoReady = true;
        public bool isRewardedVideoReady() => rewardedVideoReady;

        public void showInterstitial()
        {
            if (interstitialReady) Show("interstitial", e => interstitialEventHandler?.Invoke(e, ""));
            interstitialReady = false;
        }

        public void showRewardedVideo()
        {
            if (rewardedVideoReady) Show("rewarded video", e => rewardedVideoEventHandler?.Invoke(e, ""));
            rewardedVideoReady = false;
        }

        static void Show(string ad, Action<string> raise)
        {
            Console.WriteLine($"[ad] {ad} shown");
            raise(AdmobEvent.onAdOpened);
            Engine.Later(() => raise(AdmobEvent.onAdClosed));
        }
    }
}

namespace ChartboostSDK
{
    public enum CBLocation { Default }
    public enum CBMediation { AdMob }

    public static class Chartboost
    {
        internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();
        public static void CreateWithAppId(string appId, string appSignature) => Console.WriteLine("[ad] chartboost created");
        public static void setMediation(CBMediation mediation, string version) { }
        /// <summary>
        /// Caching only records the location, and no ad is fetched, unlike Chartboost.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) => cached.Add(location);
        public static void showInterstitial(CBLocation location)
        {
            if (cached.Contains(location)) Console.WriteLine($"[ad] chartboost interstitial shown at {location}");
        }
    }
}
