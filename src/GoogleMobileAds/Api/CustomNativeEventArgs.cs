/*
 * Event data that passes a custom native template ad to its handler.
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : System.EventArgs
    {

      
        public CustomNativeTemplateAd nativeAd { get; set; }
       

    }
}
