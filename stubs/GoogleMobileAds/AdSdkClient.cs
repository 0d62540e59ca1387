// Stand-in for the phone's ad SDK, which is an ad service and not rebuilt here: it serves no ads and
// uses no network, and prints what a phone would show. It compiles into the game's assembly, since
// the client interfaces are internal.
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal class AdSdkClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        private readonly IAdListener listener;
        private string adUnitId;
        private bool loaded;

        public AdSdkClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            Console.WriteLine("ad: banner " + adUnitId + " created, " + adSize + " at " + position);
        }

        void IGoogleMobileAdsBannerClient.LoadAd(AdRequest request)
        {
            Console.WriteLine("ad: banner " + adUnitId + " loaded and shown");
        }

        public void ShowBannerView()
        {
            Console.WriteLine("ad: banner " + adUnitId + " shown");
        }

        public void HideBannerView()
        {
            Console.WriteLine("ad: banner " + adUnitId + " hidden");
        }

        public void DestroyBannerView()
        {
            Console.WriteLine("ad: banner " + adUnitId + " destroyed");
        }

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        void IGoogleMobileAdsInterstitialClient.LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("ad: interstitial " + adUnitId + " loaded");
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>
        /// Shows a loaded ad; the viewer then closes it, and the listener is told.
        /// </summary>
        public void ShowInterstitial()
        {
            if (loaded)
            {
                loaded = false;
                Console.WriteLine("ad: interstitial " + adUnitId + " shown, then closed by the viewer");
                listener.FireAdClosed();
            }
        }

        public void DestroyInterstitial()
        {
            loaded = false;
            Console.WriteLine("ad: interstitial " + adUnitId + " destroyed");
        }
    }
}
