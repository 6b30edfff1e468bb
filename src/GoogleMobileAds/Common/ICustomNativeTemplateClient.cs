using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Returns raw bytes, so turning them into a texture is the caller's job.
        /// </summary>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returned as a List&lt;string&gt;, so callers receive the names of the assets present.
        /// </summary>
        List<string> GetAvailableAssetNames();

        string GetText(string key);

        // Perform the specified click on the NativeExpressAdView's underlying
        // native ad.
        void PerformClick(string assetName);

        void RecordImpression();
    }
}
