// Stand-in for the ad plugin's API types (an ad service, not rebuilt here): empty types that the
// plugin's client interfaces under src/GoogleMobileAds name.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
