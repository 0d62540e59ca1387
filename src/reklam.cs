/*
 * Creates a smart-size banner at the bottom of the screen at start, requests its ad, and destroys
 * the banner when this object is destroyed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class reklam : MonoBehaviour 
{

	private BannerView bannerView;

	void Start () 
	{
	
		bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID",
		                            AdSize.SmartBanner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder().Build();

		bannerView.LoadAd(request);

	}
	

	void Update () 
	{
	
	}

	void OnDestroy () 
	{

		bannerView.Destroy();

	}


}
