using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // Client that handles interaction with a custom native template ad.
    public interface ICustomNativeTemplateClient
    {
        // Get the template id of this native template ad.
        string GetTemplateId();

        // Get the asset of this native template ad that is of type image as
        // a byte array.
        byte[] GetImageByteArray(string key);

        // Get a list of available assets in this native template ad.
        List<string> GetAvailableAssetNames();

        // Get the asset of this native template ad with the given key, as a
        // string.
        string GetText(string key);

        // Call this method when we have detected that the ad has been clicked on by the user. The
        // asset name is expected to be that of the UIView representing the ad.
        void PerformClick(string assetName);

        // Call this method when you have definitively rendered the template with assets and it is
        // visible to the user.
        void RecordImpression();
    }
}
