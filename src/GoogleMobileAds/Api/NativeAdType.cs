/*
 * Kinds of native ad; only custom templates are defined, as value 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
