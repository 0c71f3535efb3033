#if UNITY_ANDROID

namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate
    }
}
#endif
