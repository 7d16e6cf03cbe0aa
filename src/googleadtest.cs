using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;


public class googleadtest : MonoBehaviour
{
    private BannerView bannerView;

    public void Start()
    {
        RequestBanner();
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_AD_UNIT_ID";

        // Stored in a field so adkill can later destroy this banner.
        bannerView = new BannerView(adUnitId,AdSize.Banner, AdPosition.Top);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void adkill()
    {
        bannerView.Destroy();
    }

}

public class googleadtest2 : MonoBehaviour
{
    private BannerView bannerView;

    // Start is called before the first frame update
    void Start()
    {
        showBannerAd();
    }

    // バナー広告を表示する
    void showBannerAd()
    {
        const string AdUnitId = "YOUR_AD_UNIT_ID";
        // Listed test devices receive test ads rather than live ones.
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice("SIMULATOR")
        .AddTestDevice("YOUR_TEST_DEVICE_ID")
        .Build();
        // Stored in a field so OnDestroy can destroy this banner.
        bannerView = new BannerView(AdUnitId, AdSize.SmartBanner, AdPosition.Top);
        bannerView.LoadAd(request);
    }

    void OnDestroy()
    {
        bannerView.Destroy();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
