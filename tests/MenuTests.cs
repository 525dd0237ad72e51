/*
 * Drives the main menu level through the Level helpers: each test loads "mainmenu", plays
 * simulated time, and checks the shown panels, the messages the host recorded, the level that gets
 * loaded, and where the camera and anchors sit. Buttons are pressed by calling the menu
 * component's functions directly.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Level
{
	[Fact]
	public void LogoShowsAndTheCachedChartboostInterstitialComesTwoSecondsLater()
	{
		Load("mainmenu");
		Play(1.8f);
		Assert.True(Showing("Logo"));
		Assert.False(Said("Chartboost"));
		Play(0.2f);
		Assert.True(Said("Chartboost: interstitial shown at HomeScreen"));
	}

	[Fact]
	public void PlayHidesTheNativeAdStartsTheIndicatorAndLoadsTheMission()
	{
		Load("mainmenu");
		Play(2f);
		Find("Menu").GetComponent<mainmenu>().PlayFunction();
		Assert.True(Said("AdMob: native ad hidden"));
		Assert.True(Said("activity indicator (Small) spinning"));
		// The new level loads only at the end of a frame, so a short play must come before the
		// loaded level is checked.
		Play(0.05f);
		Assert.Equal("Changing Enemies", Host.level);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreAndShareOpenTheTwoStoreAddresses()
	{
		Load("mainmenu");
		mainmenu menu = Find("Menu").GetComponent<mainmenu>();
		menu.MoreFunction();
		menu.ShareFunction();
		Assert.Collection(Host.said,
			s => Assert.Contains("would open https://play.google.com/store/apps/developer?id=", s),
			s => Assert.Contains("would open https://play.google.com/store/apps/details?id=", s));
	}

	[Fact]
	public void BannerAndNativeAdAreRequestedAndShownTwoSecondsLater()
	{
		Load("mainmenu");
		Play(1.8f);
		Assert.False(Said("AdMob"));
		Play(0.2f);
		Assert.True(Said("AdMob: native ad shown"));
		Assert.True(Said("AdMob: banner shown"));
	}

	[Fact]
	public void SmoothFollowOrbitsItsTargetAtItsDistanceAndPitch()
	{
		Load("mainmenu");
		Transform camera = Find("Main Camera").transform, car = Find("Showroom Car").transform;
		float yaw = camera.eulerAngles.y;
		Play(1f);
		Assert.Equal(10f, Vector3.Distance(camera.position, car.position), 3);
		Assert.Equal(42f, camera.eulerAngles.x, 2);
		Assert.Equal(0f, Vector3.Distance(camera.position + camera.forward * 10f, car.position), 3);
		// In one second the camera keeps 10 units from the car and a 42-degree pitch, still
		// looking at it, while its yaw turns by about 22 degrees.
		Assert.InRange(camera.eulerAngles.y - yaw, 21f, 23f);
	}

	[Fact]
	public void ScreenAnchorsPinToTheBottomCornersEightUnitsAhead()
	{
		Load("mainmenu");
		// The camera started at (0, 0, -10) looking along z; the view is 60 degrees high, 4:3.
		Vector3 left = Find("Anchor Left").transform.position, right = Find("Anchor Right").transform.position;
		// Eight units ahead of a camera at z = -10 puts the anchors at z = -2. Half the view
		// height there is 8 × tan 30° ≈ 4.619, so the bottom edge is y = -4.619. At 1024 by 768,
		// the side edges are x = ±4.619 × 4/3 ≈ ±6.158.
		Assert.Equal(-6.158f, left.x, 3);
		Assert.Equal(6.158f, right.x, 3);
		Assert.Equal(-4.619f, left.y, 3);
		Assert.Equal(-4.619f, right.y, 3);
		Assert.Equal(-2f, left.z, 3);
	}
}
