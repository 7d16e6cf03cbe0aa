using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the banner; each showbanner replaces the one shown before. Instance points to the most
/// recently awoken copy.
/// </summary>
public class adsmanager : MonoBehaviour
{
    public static adsmanager Instance { get; set; }
    private BannerView bannerView;

    private void Awake()
    {
        Instance = this;
    }

    public void showbanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }

        string adUnitId = "YOUR_AD_UNIT_ID";

        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }
}
