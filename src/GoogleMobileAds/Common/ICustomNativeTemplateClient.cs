/*
 * Reads one custom native template ad: its template id, its asset names, and text or image bytes
 * by key, plus click and impression reporting.
 */
using System.Collections.Generic;
namespace GoogleMobileAds.Common
{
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
