using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is internal and is not meant to be instantiated by developers.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Reports readiness, so ShowInterstitial can be gated on it.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
