/*
 * Loads an interstitial ad at start, shows it from a coroutine once it has loaded, and loads a new
 * ad whenever one is closed.
 */
using UnityEngine;
using System;
using System.Collections;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

public class ReklamGecis : MonoBehaviour 
{

	private InterstitialAd reklamObjesi;

	void Start () 
	{


		reklamObjesi = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
		reklamObjesi.AdClosed += YeniReklamAl;

		// This is the same handler the close event uses. It is called directly with nulls because
		// it ignores both arguments.
		YeniReklamAl(null, null);
		StartCoroutine(ReklamiGoster());

	}


	private IEnumerator ReklamiGoster() 
	{

		// Checked once per frame. After the single Show the coroutine ends.
		while (!reklamObjesi.IsLoaded()) 
		{

			yield return null;

		}

		reklamObjesi.Show();

	}

	public void YeniReklamAl(object sender, System.EventArgs args) 
	{ 

		AdRequest ac = new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(ac);

	}

	void OnDestroy () 
	{

		reklamObjesi.AdClosed -= YeniReklamAl;
		reklamObjesi.Destroy();

	}

}
