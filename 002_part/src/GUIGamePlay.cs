/*
 * Drives the in-mission HUD from static flags that button handlers and other scripts write, such
 * as Player_Death and Player_Health setting gameover. Each frame, Update shows the panel set for
 * the current state. The gameover block runs after the resume and pause blocks, so it wins in any
 * frame where several flags are true. Update also shows timed popups when flags such as
 * ReachingSpecificPoint.showpopup or InputControl.add are raised. Coroutines close each popup and
 * set gathered or added, which keeps the related popups from reopening.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds;
using UnityEngine.Advertisements;

public class GUIGamePlay: MonoBehaviour

{
	private GameObject playerObj;

	private bool showad;

	public static bool fire;

	public static bool gameover;

	public static bool start;

	public static bool pause;

	public static bool resume;

	public static bool restart;

	public static bool skip;

	private bool over;

	/// <summary>
	/// Set by waitForGatheredPopup, waitgathered or a pause, and blocks the enemy-gathered popup
	/// after that.
	/// </summary>
	private bool gathered;

	/// <summary>
	/// Set when the health, car or fight-back popup times out or on pause, and blocks the health
	/// and fight-back popups after that.
	/// </summary>
	private bool added;

	private bool missionsuccess;

	public GameObject[] terrorist;

	public GameObject goMissionComplete;

	public GameObject goMissionFailed;

	public GameObject goGamePause;

	public GameObject goButtonPause;

	public GameObject joystick;

	public GameObject FireButtton;

	public GameObject enemygathered;

	public GameObject HealthAdded;

	public GameObject PlayerHealth;
	
	public GameObject SwitchRiffle;

	public GameObject PickHealth;
	
	public GameObject carpopup;
	
	public GameObject fightback;



	private void Start()

	{
	
		// Requires a scene object named Admob that carries GoogleMobileAdsDemoScript, because
		// GameObject.Find returns null when no such object exists.
		GameObject.Find ("Admob").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("enemy");
		// With 3 Inspector slots and 2 tagged enemies, slots 0 and 1 get the enemies and slot 2
		// gets null.
		for (int i = 0; i<terrorist.Length; i++) 
		{
			terrorist[i] = i < enemies.Length ? enemies[i] : null;
		}
		this.goGamePause.SetActive (false);
		this.goMissionFailed.SetActive (false);
		goMissionComplete.SetActive (false);
		PlayerHealth.SetActive (false);
		joystick.SetActive (false);
		enemygathered.SetActive (false);
		HealthAdded.SetActive (false);
		carpopup.SetActive(false);
		fightback.SetActive(false);
		// Static fields keep their values across scene loads, so they are reset here. Without
		// this, a gameover left from the last run would show the failed panel right after
		// RetryFunction reloads the scene.
		gameover = false;

		restart = false;

		start = true;

		resume = true;

		pause = false;

		fire = false;

		gathered = false;

		added = false;

		missionsuccess = false;

		Time.timeScale = 1f;

		showad = false;

		skip = false;

	}



	private void Update()

	{
		// The resume state is applied again on every frame. The controls appear only once
		// Enable_FirstPlayer.reach is true.
		if (resume) 
		{
			Debug.Log ("Resume Games");
			if(Enable_FirstPlayer.reach)
			{
				Debug.Log(Enable_FirstPlayer.reach);
            	enemygathered.SetActive (false);
				FireButtton.SetActive (true);
				joystick.SetActive (true);
				HealthAdded.SetActive (false);
				SwitchRiffle.SetActive (true);
				PickHealth.SetActive (false);
			}

			goButtonPause.SetActive (true);

			this.goGamePause.SetActive (false);

			this.goMissionFailed.SetActive (false);

			goMissionComplete.SetActive (false);
			// The car and fight-back popups are left to their own timers, waitForCarPopup and
			// waitForFightbackPopup.
			if(Enable_FirstPlayer.reach)
			{
				PlayerHealth.SetActive (true);
			}
		}



		// Because gathered and added are set here, the gathered, health and fight-back popups stay
		// closed after any pause.
		if (pause) 
		{
			this.goGamePause.SetActive (true);
			PlayerHealth.SetActive (false);
			goMissionComplete.SetActive (false);
			this.goMissionFailed.SetActive (false);
			goButtonPause.SetActive (false);
			joystick.SetActive (false);
			FireButtton.SetActive (false);
			PickHealth.SetActive (false);
			enemygathered.SetActive (false);
			HealthAdded.SetActive (false);
			SwitchRiffle.SetActive (false);
			carpopup.SetActive(false);
			fightback.SetActive(false);
            gathered = true;
			added = true;

		}



		// Clearing resume stops the resume block from turning the controls back on in later
		// frames.
		if (gameover)

		{

			resume = false;

			this.goMissionFailed.SetActive (true);

			this.goGamePause.SetActive (false);

			goMissionComplete.SetActive (false);

			goButtonPause.SetActive (false);

			joystick.SetActive (false);

			FireButtton.SetActive (false);

			PickHealth.SetActive (false);

			PlayerHealth.SetActive (false);

			enemygathered.SetActive (false);

			HealthAdded.SetActive (false);
			
			SwitchRiffle.SetActive (false);

			carpopup.SetActive(false);
			
			fightback.SetActive(false);
		}

		if (missionsuccess) {
			goMissionComplete.SetActive (true);
			this.goGamePause.SetActive (false);
			this.goMissionFailed.SetActive (false);
			goButtonPause.SetActive (false);
			joystick.SetActive (false);
			FireButtton.SetActive (false);
			PickHealth.SetActive (false);
			enemygathered.SetActive (false);
			HealthAdded.SetActive (false);
			PlayerHealth.SetActive (false);
			SwitchRiffle.SetActive (false);
			carpopup.SetActive(false);
			fightback.SetActive(false);
		}

		// ReachingSpecificPoint keeps showpopup true while an enemy walks. A new
		// waitForGatheredPopup coroutine therefore starts every frame until the first one sets
		// gathered, 10 seconds later.
		if (ReachingSpecificPoint.showpopup&& !gathered) {
			enemygathered.SetActive (true);
			StartCoroutine (waitForGatheredPopup ());
		}
		// While InputControl.add stays true, a new waitForHealthPopup starts each frame until added
		// is set 3 seconds later.
		if (InputControl.add && !added) {
			HealthAdded.SetActive (true);
			StartCoroutine(waitForHealthPopup());
		}
		// The flag is consumed here, so each time it is raised the car popup shows once.
		if (test.carpopup) {
			test.carpopup = false;
			carpopup.SetActive (true);
			StartCoroutine (waitForCarPopup ());
		}
		if (Enable_FirstPlayer.fightback) {
			Enable_FirstPlayer.fightback = false;
			// This popup shows only while added is false. Any of waitForHealthPopup, waitForCarPopup,
			// waitForFightbackPopup or a pause sets added and suppresses it from then on.
			if (!added) {
				fightback.SetActive (true);
				StartCoroutine (waitForFightbackPopup ());
			}
		}
	}



	public void StartFunction()

	{

		start = false;

		gameover = false;

	}



	public void PauseFunction()

	{
		// Shows a Unity Ads video if one is loaded, then freezes time. Coroutines that use
		// WaitForSeconds stall while timeScale is 0, so open popups stay up until the player
		// resumes.
		if (Advertisement.IsReady ()) {
			Advertisement.Show();
		}
		Time.timeScale = 0f;

		pause = true;

		resume = false;

		Time.timeScale = 0f;

	}



	public void RetryFunction()

	{
		// Reloads the current scene, and Start then resets this class's statics.
		// AttackOnBuilding.attackOn is static too, so it is cleared here.
		restart = true;
		AttackOnBuilding.attackOn = false;
		Debug.Log (AttackOnBuilding.attackOn);
		PlayerHealth.SetActive (false);

		gameover = false;

		pause = false;

		resume = true;

		Time.timeScale = 1f;
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
		Application.LoadLevel (Application.loadedLevel);

	}



	public void ResumeFunction()

	{

		resume = true;

		gameover = false;

		pause = false;

		Time.timeScale = 1f;

	}



	public void MenuFunction()

	{

		gameover = false;

		pause = false;

		resume = true;

		Time.timeScale = 1f;
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
		Application.LoadLevel("mainmenu");

	}



	public void FireFunction()

	{

		fire = true;

		bullet_fire.shoot = true;

	}

	public void SwitchFunction()

	{

		InputControl.switchriffle = true;
		
	}


	public void PickFunction()

	{
		
		InputControl.pickhealth = true;
		
	}



	/// <summary>
	/// Hides the gathered popup at once, but Update can show it again while showpopup is true until
	/// waitgathered sets gathered 2 seconds later.
	/// </summary>
	public void SkipFunction()

	{
		skip = true;
		PickHealth.SetActive (false);
		StartCoroutine (waitgathered ());
		enemygathered.SetActive (false);
	}

	IEnumerator waitForGatheredPopup()
	{
		yield return new WaitForSeconds(10f);
		enemygathered.SetActive (false);
		HealthAdded.SetActive (false);
		gathered = true;
	}

	IEnumerator waitForHealthPopup()
	{
		yield return new WaitForSeconds(3f);
		HealthAdded.SetActive (false);
		added = true;
	}

	IEnumerator waitForCarPopup()
	{
		yield return new WaitForSeconds(15f);
		carpopup.SetActive(false);
		added = true;
	}

	IEnumerator waitForFightbackPopup()
	{
		yield return new WaitForSeconds(3f);
		fightback.SetActive(false);
		added = true;
	}
	IEnumerator waitgathered()
	{
		yield return new WaitForSeconds(2f);
		enemygathered.SetActive (false);
		HealthAdded.SetActive (false);
		gathered = true;
	}
}
