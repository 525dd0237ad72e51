/*
 * On scene start, initializes Unity Ads and asks the Admob object to request an interstitial, then
 * shows it two seconds later.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class AdmobScriptForUse : MonoBehaviour {


	private void Start () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		// GameAds is invoked by its name string, so renaming the method breaks this call.
		Invoke ("GameAds",2f);

	}
		void GameAds(){
		Debug.Log ("Adds Working");
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
		}

	
	public void OnClickCallAdmob(){
	
	
	}

}
