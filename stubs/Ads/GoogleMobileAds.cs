// Stand-in for the Google Mobile Ads SDK's GoogleMobileAds.Api types: bare types, since the game's
// interfaces in src/GoogleMobileAds only name them.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdSize { }
    public class AdPosition { }
    public class AdFailedToLoadEventArgs : EventArgs { }
    public class CustomNativeEventArgs : EventArgs { }
}
