/*
 * Part of the ad service stand-in (the ad service's plug-in can't be had here).
 */
using System;

namespace GoogleMobileAds.Api
{
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
