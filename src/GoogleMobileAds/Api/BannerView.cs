using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A banner ad, placed at the top or bottom of the screen.
    /// </summary>
    public class BannerView
    {
        private IGoogleMobileAdsBannerClient client;

        /// <summary>
        /// Creates the banner on the phone's ad client.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            client = new AdSdkClient(null);
            client.CreateBannerView(adUnitId, adSize, position);
        }

        /// <summary>
        /// Requests an ad for the banner.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            client.LoadAd(request);
        }

        /// <summary>
        /// Destroys the banner on the phone's ad client.
        /// </summary>
        public void Destroy()
        {
            client.DestroyBannerView();
        }
    }
}
