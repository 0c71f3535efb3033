#if UNITY_ANDROID || UNITY_IOS || UNITY_EDITOR

using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    // An interface to wrap getter methods from the
    // INativeCustomTemplateAdClient interfaces.
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
#endif
