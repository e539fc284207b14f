/*
 * Native ad kinds; CustomTemplate is the only member, fixed at zero.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0,
    }
}
