using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is internal and is not meant to be instantiated by developers.
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Position fixes the banner at top or bottom; adSize sets its size.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
