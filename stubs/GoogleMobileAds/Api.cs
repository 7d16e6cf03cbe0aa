// Stand-in for the missing part of Google's ads plugin (GoogleMobileAds.Api). No ad network is
// reached: banners and rewarded videos are blank, and each step says in one console line what it did.
using System;
using System.Collections.Generic;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public List<string> TestDevices = new List<string>();

        public class Builder
        {
            private readonly AdRequest request = new AdRequest();

            public Builder AddTestDevice(string deviceId)
            {
                request.TestDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build() { return request; }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize { Width = 320, Height = 50 };
        public static readonly AdSize SmartBanner = new AdSize { Width = -1, Height = -2 };
        public int Width;
        public int Height;
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class CustomNativeEventArgs : EventArgs
    {
        public ICustomNativeTemplateClient nativeAdClient;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
            IMobileAdsClient client = new StandInAdsClient();
            client.Initialize(appId);
        }
    }

    public class BannerView
    {
        private readonly IBannerClient client = new StandInAdsClient();

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client.CreateBannerView(adUnitId, adSize, position);
        }

        public void LoadAd(AdRequest request) { client.LoadAd(request); }

        public void Destroy() { client.DestroyBannerView(); }
    }

    public class RewardBasedVideoAd
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        private bool ready;

        /// <summary>
        /// Loading succeeds at once and raises OnAdLoaded before returning, unlike the real plugin,
        /// which loads over the network and reports later.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            ready = true;
            Console.WriteLine("ads: video ready (" + adUnitId + ")");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() { return ready; }

        /// <summary>
        /// Rewards at once with a fixed amount of 1, unlike the real ad, which rewards only after
        /// the video has been watched.
        /// </summary>
        public void Show()
        {
            if (!ready) return;
            ready = false;
            Console.WriteLine("ads: video shown");
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "video", Amount = 1 });
        }
    }
}
