// Stand-in for the ads plugin's platform client: implements the plugin's own contracts for the
// start-up and banners; a banner is blank and nothing is fetched.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public class StandInAdsClient : IMobileAdsClient, IBannerClient
    {
        /// <summary>The banners on screen now.</summary>
        public static int banners;

        private bool shown;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public void Initialize(string appId)
        {
            Console.WriteLine("ads: started (" + appId + ")");
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, int x, int y)
        {
        }

        /// <summary>
        /// Nothing is fetched here: the banner counts as shown at once, where a real client loads
        /// the ad over the network first.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            ShowBannerView();
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void ShowBannerView()
        {
            if (shown) return;
            shown = true;
            banners++;
            Console.WriteLine("ads: banner shown");
        }

        public void HideBannerView()
        {
            if (!shown) return;
            shown = false;
            banners--;
        }

        public void DestroyBannerView()
        {
            HideBannerView();
            Console.WriteLine("ads: banner destroyed");
        }
    }
}
