/*
 * Event argument types for mobile ads: a custom native ad, a load-failure message, and a reward's
 * type and amount.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs: EventArgs
    {
        public CustomNativeTemplateAd nativeAd {get; set;}
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }
}
