/*
 * Runs the main menu. It caches an interstitial ad at start, shows it 2 seconds later and keeps
 * the logo shown. Its buttons load the gameplay scene or open store pages.
 */
using UnityEngine;
using ChartboostSDK;

public class mainmenu : MonoBehaviour 
{

    public GameObject Logo;

    private bool start;


	void Start () 
	{
        Chartboost.cacheInterstitial(CBLocation.HomeScreen);   
        Invoke("ForChartbst",2.0f);
		start = true;

        Logo.SetActive(true);

       
	}
	void ForChartbst()
	{
		Debug.Log ("ChartboostWorking");
		Chartboost.showInterstitial(CBLocation.HomeScreen);
	}


    void Update()
    {
            if (start)
            {
                Logo.SetActive(true);

            }
    }

    public void PlayFunction()
    {
        start = false;
         Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
        Handheld.StartActivityIndicator();
        // The Admob object is optional here. Its native ad is hidden only if the object exists,
        // before the Changing Enemies scene loads.
        if (GameObject.Find("Admob"))
        {
		    GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().HideNativeExpressAdView ();
        }
		
        Application.LoadLevel("Changing Enemies");
    }
	public void MoreFunction()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Synevo+Games+Studio");
	}
	
	public void ShareFunction()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.synevo.crime.city.sanandreas.mission");
	}
}
