/*
 * On scene start, requests a banner, a native express ad and an interstitial, and initializes
 * Unity Ads. Two seconds later it shows the native ad and the banner.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds;
using GoogleMobileAds.Api;
public class AdmobScriptForUseNativ : MonoBehaviour {
	private void Start () {
		Debug.Log ("Getting Back to Menu");
		// Relies on the static instance already being set when this Start runs.
		GoogleMobileAdsDemoScript.instance.RequestBanner ();
		GoogleMobileAdsDemoScript.instance.RequestNativeExpressAdView();
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		Invoke ("AdsNativ",2f);

	}
	void AdsNativ(){
		Debug.Log ("Getting Back to Menu And Now Cll this");
		GoogleMobileAdsDemoScript.instance.ShowNativeExpressAdView ();
		GoogleMobileAdsDemoScript.instance.bannerView.Show ();
		}
}
