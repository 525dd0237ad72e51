// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds) and its demo component that the
// scene's "Admob" object carries, not the service: no network; it says which ad it would show.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public void Show()
		{
			Host.Say("AdMob: banner shown");
		}
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public static GoogleMobileAdsDemoScript instance;

	public GoogleMobileAds.Api.BannerView bannerView;

	bool interstitial, native, nativeShowing;

	void Awake()
	{
		instance = this;
	}

	public void RequestBanner()
	{
		bannerView = new GoogleMobileAds.Api.BannerView();
	}

	public void RequestInterstitial()
	{
		interstitial = true;
	}

	// An interstitial shows once a request.
	public void ShowInterstitial()
	{
		if (interstitial)
		{
			interstitial = false;
			Host.Say("AdMob: interstitial shown");
		}
	}

	public void RequestNativeExpressAdView()
	{
		native = true;
	}

	public void ShowNativeExpressAdView()
	{
		if (native)
		{
			nativeShowing = true;
			Host.Say("AdMob: native ad shown");
		}
	}

	public void HideNativeExpressAdView()
	{
		if (nativeShowing)
		{
			nativeShowing = false;
			Host.Say("AdMob: native ad hidden");
		}
	}
}
