namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    // This is the client interface wrapping a CustomNativeTemplateAd which
    // contains a set of native ad assets.
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Keys come from GetAvailableAssetNames. The same names serve GetText and
        /// GetImageByteArray.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
