/*
 * Native ad kinds; CustomTemplate is the only member, so its value is zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
