// Stand-in for the Google Mobile Ads plugin's types that src/GoogleMobileAds names but does not
// hold. The ad service is not rebuilt: plain declarations, which nothing in the game calls.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdSize { }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
