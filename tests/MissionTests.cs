/*
 * Plays the "Changing Enemies" mission through the Level helpers and checks its rules one test at
 * a time. Each test reloads the level, presses overlay buttons by calling GUIGamePlay's functions,
 * and injects touches, damage or bullets. It then steps simulated time with Play, Until or single
 * frames and reads static flags, panels and positions. Durations are checked as ranges because
 * Until advances in sixtieths of a second, so an event can be seen up to one frame late. Objects
 * are looked up by name each time, since a reload replaces them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MissionTests : Level
{
	static GameObject Player
	{
		get { return Find("!!!FPS Player"); }
	}

	/// <summary>
	/// An enemy counts as attacking only when its building-attack component is enabled and its
	/// walk-to-point component is not.
	/// </summary>
	static bool Attacking(GameObject enemy)
	{
		return enemy.GetComponent<AttackOnBuilding>().enabled && !enemy.GetComponent<ReachingSpecificPoint>().enabled;
	}

	/// <summary>
	/// A moved touch at screen point (x, y) with a purely horizontal delta of dx pixels, as the
	/// look control reads it.
	/// </summary>
	static Touch Drag(float x, float y, float dx)
	{
		return new Touch { phase = TouchPhase.Moved, position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0f) };
	}

	/// <summary>
	/// Copies the bullet prefab held by Terrorist 1's shooting component, so a test can hit a
	/// chosen spot without waiting for an enemy to aim.
	/// </summary>
	static GameObject EnemyBulletAt(Vector3 position)
	{
		return Object.Instantiate(Find("Terrorist 1").GetComponent<enemy_bullet>().ebullet, position, Quaternion.identity);
	}

	[Fact]
	public void MissionStartsWithPanelsHiddenFlagsResetAndTheInterstitialTwoSecondsLater()
	{
		// Both flags are set before loading so the asserts below prove that starting the mission
		// clears them.
		GUIGamePlay.gameover = GUIGamePlay.pause = true;
		Load("Changing Enemies");
		foreach (string panel in new[] { "GamePause", "MissionFailed", "MissionComplete", "PlayerHealth", "Joystick", "HealthAdded", "CarPopup", "FightBack" })
		{
			Assert.False(Showing(panel), panel);
		}
		Assert.True(Showing("ButtonPause"));
		Assert.False(GUIGamePlay.gameover || GUIGamePlay.pause);
		Assert.True(GUIGamePlay.resume && Advertisement.IsReady());
		Assert.False(Said("AdMob: interstitial"));
		Play(2f);
		Assert.True(Said("AdMob: interstitial shown"));
	}

	[Fact]
	public void PauseShowsAnAdAndStopsTimeAndResumeGoesOn()
	{
		Load("Changing Enemies");
		Overlay.PauseFunction();
		// Recorded after pausing: while time is stopped, a second of play must leave this enemy
		// exactly where it was.
		Vector3 walker = Find("Terrorist 1").transform.position;
		Play(1f);
		Assert.True(Said("Unity Ads: video ad shown"));
		Assert.True(Showing("GamePause"));
		Assert.False(Showing("ButtonPause"));
		Assert.Equal(walker, Find("Terrorist 1").transform.position);
		Overlay.ResumeFunction();
		Play(0.1f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Showing("GamePause"));
		Assert.True(Showing("ButtonPause"));
		Assert.NotEqual(walker, Find("Terrorist 1").transform.position);
	}

	[Fact]
	public void RetryReloadsTheLevelWithTheEnemiesAttackingAtOnce()
	{
		Load("Changing Enemies");
		GameObject before = Find("Terrorist 1");
		Overlay.RetryFunction();
		Play(0.05f);
		// A destroyed GameObject converts to false, which is how the old enemy is shown gone after
		// the reload.
		Assert.False(before);
		Assert.True(Said("activity indicator"));
		Assert.All(new[] { "Terrorist 1", "Terrorist 2", "Terrorist 3" }, name => Assert.True(Attacking(Find(name))));
		Assert.False(GUIGamePlay.restart);
		Assert.InRange(Until(() => AttackOnBuilding.attackOn), 1f, 3f);
	}

	[Fact]
	public void MenuGoesBackToTheMainMenuWithTimeRunning()
	{
		Load("Changing Enemies");
		Overlay.PauseFunction();
		Overlay.MenuFunction();
		Play(0.05f);
		Assert.Equal("mainmenu", Host.level);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Showing("Logo"));
	}

	[Fact]
	public void FireSpawnsOneBulletAtTheBarrel()
	{
		Load("Changing Enemies");
		Overlay.FireFunction();
		Play(0.1f);
		Assert.Equal(1, Count("Player Bullet(Clone)"));
		Assert.Equal(Find("Barrel").transform.position, Find("Player Bullet(Clone)").transform.position);
	}

	[Fact]
	public void SwitchMakesTheNextWeaponActive()
	{
		Load("Changing Enemies");
		Overlay.SwitchFunction();
		Play(0.05f);
		// A weapon that Find cannot see counts as switched off, so the first switch leaves only
		// the pistol and the second brings the rifle back.
		Assert.Null(Find("Rifle"));
		Assert.NotNull(Find("Pistol"));
		Overlay.SwitchFunction();
		Play(0.05f);
		Assert.NotNull(Find("Rifle"));
	}

	[Fact]
	public void PickAddsTwentyFiveToTheSliderUpToItsMaximumAndShowsThePopupForThreeSeconds()
	{
		Load("Changing Enemies");
		Player_Health health = Player.GetComponent<Player_Health>();
		// 100 - 10 = 90, and the 25 picked up is capped at the slider's maximum of 100. After the
		// reload, 100 - 50 + 25 = 75, and further damage comes off that value, giving 65.
		health.TakeDamage(10);
		Overlay.PickFunction();
		Play(0.05f);
		Assert.Equal(100f, health.healthSlider.value);
		Assert.Null(Find("Health Pickup"));
		Assert.True(Showing("HealthAdded"));
		Assert.InRange(Until(() => !Showing("HealthAdded")), 2.95f, 3.05f);

		Load("Changing Enemies");
		health = Player.GetComponent<Player_Health>();
		health.TakeDamage(50);
		Overlay.PickFunction();
		Play(0.05f);
		Assert.Equal(75f, health.healthSlider.value);
		health.TakeDamage(10);
		Assert.Equal(65f, health.healthSlider.value);
	}

	[Fact]
	public void SkipSendsTheWalkingEnemiesToAttack()
	{
		Load("Changing Enemies");
		// A second of play first, so the enemies are already walking when skip is pressed.
		Play(1f);
		Overlay.SkipFunction();
		Play(0.05f);
		Assert.True(Attacking(Find("Terrorist 2")));
		Assert.False(ReachingSpecificPoint.showpopup);
		Assert.InRange(Until(() => AttackOnBuilding.attackOn), 1f, 3f);
		Play(2f);
		Assert.False(Showing("EnemyGathered"));
		Assert.False(Find("GUI").GetComponent<skip_scene>().enabled);
	}

	[Fact]
	public void EnemiesWalkToTheirPointWithAPopupForTenSecondsAndAttackThreeSecondsAfterArriving()
	{
		Load("Changing Enemies");
		GameObject walker = Find("Terrorist 2");
		Transform point = Find("Gathering Point").transform;
		float start = Time.time;
		Assert.True(Showing("EnemyGathered"));
		// Arrival takes about five seconds. The walk animation still plays on the arriving frame
		// and switches to Idle one frame later.
		Assert.InRange(Until(() => Vector3.Distance(walker.transform.position, point.position) < 1f), 4.5f, 5.5f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("Walk_Rifle"));
		Play(0.05f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("Idle"));
		// The attack starts three seconds after arrival, while the popup ends ten seconds after
		// the load, independent of arrival.
		Assert.InRange(Until(() => Attacking(walker)), 2.9f, 3.05f);
		Until(() => !Showing("EnemyGathered"));
		Assert.InRange(Time.time - start, 9.95f, 10.05f);
	}

	[Fact]
	public void AttackersRunToTheBuildingShootItAndTurnOnAPlayerWithinTwenty()
	{
		Load("Changing Enemies");
		GameObject walker = Find("Terrorist 2");
		Until(() => AttackOnBuilding.attackOn);
		Play(0.5f);
		Assert.InRange(Vector3.Distance(walker.transform.position, Find("Bank").transform.position), 29f, 30f);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("Shot_Rifle"));
		Assert.Equal(180f, walker.transform.eulerAngles.y, 1);
		// Moving the player to (40, 0, 30) ends the assault. The assert after it checks that the
		// walker still faces the bank, with a point 30 units along its forward direction within
		// 0.5 of the bank.
		Player.transform.position = new Vector3(40f, 0f, 30f);
		Play(0.05f);
		Assert.False(AttackOnBuilding.attackOn);
		Assert.InRange(Vector3.Distance(walker.transform.position + walker.transform.forward * 30f, Find("Bank").transform.position), 0f, 0.5f);

		// A building that comes after the attack starts is found a second later.
		Load("Changing Enemies");
		walker = Find("Terrorist 2");
		GameObject bank = Find("Bank");
		// Renaming the bank hides it from lookups by name. The attacker therefore has no target
		// and must stay put until the name is restored.
		bank.name = "Bank site";
		Until(() => Attacking(walker));
		Vector3 waiting = walker.transform.position;
		Play(0.5f);
		Assert.Equal(waiting, walker.transform.position);
		bank.name = "Bank";
		Until(() => AttackOnBuilding.attackOn);
	}

	[Fact]
	public void TheCarDrivesInOnTheAssaultSwapsCamerasAndReachesThenTheControlsAndFightBackShow()
	{
		Load("Changing Enemies");
		Transform car = Find("Car").transform, stop = Find("Car Stop").transform;
		Vector3 start = car.position;
		Play(5f);
		// The car stays parked for the first five seconds. It then drives until it is within five
		// units of its stop, where the cameras swap.
		Assert.Equal(start, car.position);
		Until(() => Vector3.Distance(car.position, stop.position) < 5f);
		Play(0.05f);
		Assert.Null(Find("Main Camera"));
		Assert.NotNull(Find("Player Camera"));
		Vector3 halted = car.position;
		// The car halts about one second before the reached flag is set, and does not move in
		// between.
		Assert.InRange(Until(() => car_movement.reached), 0.9f, 1.05f);
		Assert.Equal(halted, car.position);
		Play(0.05f);
		Assert.All(new[] { "Joystick", "FireButton", "SwitchRiffle", "PlayerHealth", "FightBack" }, panel => Assert.True(Showing(panel), panel));
		Assert.InRange(Until(() => !Showing("FightBack")), 2.9f, 3.05f);
	}

	[Fact]
	public void TheCarPopupShowsForFifteenSecondsWhenTheCarPassesItsZone()
	{
		Load("Changing Enemies");
		Until(() => Showing("CarPopup"));
		// The popup opens while the car's x is between -33 and -27 and closes fifteen seconds
		// later.
		Assert.InRange(Find("Car").transform.position.x, -33f, -27f);
		Assert.InRange(Until(() => !Showing("CarPopup")), 14.95f, 15.05f);
	}

	[Fact]
	public void APlayerInTheSpawnZoneBringsOneWaveAndAnotherTenSecondsLater()
	{
		Load("Changing Enemies");
		// Three wave enemies already exist right after the load, and three more come ten seconds
		// later.
		Assert.Equal(3, Count("Wave Terrorist(Clone)"));
		Assert.True(Building_Names.location);
		Assert.InRange(Until(() => Count("Wave Terrorist(Clone)") == 6), 9.9f, 10.05f);
	}

	[Fact]
	public void AttackersShootEveryHalfSecondOnceTheAssaultIsOn()
	{
		Load("Changing Enemies");
		Until(() => AttackOnBuilding.attackOn);
		Play(1f);
		Vector3 barrel = Find("Terrorist 1").transform.position;
		// Counts bullets lying exactly on Terrorist 1's recorded spot. A freshly spawned one is
		// still there, so a rise in the count between frames marks a shot at that frame's time.
		System.Func<int> atBarrel = () => Host.Live().Count(o => o.name == "Enemy Bullet(Clone)" && o.transform.position.Equals(barrel));
		List<float> shots = new List<float>();
		int fired = atBarrel();
		Host.Play(2f, () =>
		{
			if (atBarrel() > fired)
			{
				shots.Add(Time.time);
			}
			fired = atBarrel();
		});
		Assert.InRange(shots.Count, 3, 4);
		// Shots half a second apart over two seconds give three or four. The 0.52 allows one 60 Hz
		// frame (about 0.017 s) of lateness.
		Assert.All(shots.Zip(shots.Skip(1), (a, b) => b - a), gap => Assert.InRange(gap, 0.5f, 0.52f));
	}

	[Fact]
	public void ADeadEnemyStopsActingPlaysDeathAndIsGoneThreeSecondsLater()
	{
		Load("Changing Enemies");
		Until(() => AttackOnBuilding.attackOn);
		Play(3.5f);
		GameObject walker = Find("Terrorist 1"), wave = Find("Wave Terrorist(Clone)");
		// Sets the death flag directly on one attacker and one wave enemy. Their acting components
		// are off one frame later, and both objects are gone about three seconds after that.
		walker.GetComponent<death_conroller>().margya = wave.GetComponent<death_conroller>().margya = true;
		Play(0.05f);
		Assert.False(walker.GetComponent<AttackOnBuilding>().enabled);
		Assert.False(wave.GetComponent<Follow_Player>().enabled || wave.GetComponent<AttackOnPlayer>().enabled);
		Assert.True(walker.GetComponent<Animation>().IsPlaying("Death"));
		Assert.InRange(Until(() => !walker), 2.95f, 3.05f);
		Assert.False(wave);
	}

	[Fact]
	public void DoorsHideOnceThereAreTenEnemies()
	{
		Load("Changing Enemies");
		// Eight objects are tagged enemy at load. Once the count reaches ten, both doors are gone
		// a frame later.
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("enemy").Length);
		Assert.NotNull(Find("Door 1"));
		Until(() => GameObject.FindGameObjectsWithTag("enemy").Length >= 10);
		Play(0.05f);
		Assert.Null(Find("Door 1"));
		Assert.Null(Find("Door 2"));
	}

	[Fact]
	public void ScoreCountsTheDistanceWalkedTenfoldForFourSecondsAfterTheBonusZone()
	{
		Load("Changing Enemies");
		Transform player = Player.transform;
		Assert.Equal(new[] { "0" }, GUI.drawn);
		player.position = new Vector3(0f, 0f, 16f);
		Play(0.05f);
		Assert.Equal("1", GUI.drawn[0]);
		player.position = new Vector3(0f, 0f, -10f);
		Play(0.05f);
		// Walking 26 units in the bonus zone adds 26 × 10 = 260 to the 1 already shown, giving
		// 261. One more unit adds 10, giving 271. After four seconds the bonus is over, so a unit
		// adds just 1, giving 272.
		Assert.Equal("261", GUI.drawn[0]);
		player.position = new Vector3(1f, 0f, -10f);
		Play(0.05f);
		Assert.Equal("271", GUI.drawn[0]);
		Play(4f);
		player.position = new Vector3(0f, 0f, -10f);
		Play(0.05f);
		Assert.Equal("272", GUI.drawn[0]);

		// A bonus right after one ends, and again during it, lasts four seconds from the latest.
		player.position = new Vector3(0f, 0f, 16f);
		Play(0.05f);
		player.position = new Vector3(0f, 0f, -10f);
		Play(3f);
		player.position = new Vector3(0f, 0f, 16f);
		Play(0.05f);
		player.position = new Vector3(0f, 0f, -10f);
		Play(0.05f);
		// The second entry comes about three seconds into the first bonus. The bonus still lasts
		// four seconds from that entry, not from the first one.
		Assert.InRange(Until(() => !score.doublescore), 3.9f, 4f);
	}

	[Fact]
	public void EnemyBulletsTakeTenHitPointsAndTheLastOneFailsTheMission()
	{
		Load("Changing Enemies");
		FPSPlayer player = Player.GetComponent<FPSPlayer>();
		EnemyBulletAt(Player.transform.position);
		Play(0.05f);
		// One enemy bullet takes 100 down to 90. From 10, the next one reaches zero and fails the
		// mission.
		Assert.Equal(90f, player.hitPoints);
		Assert.False(GUIGamePlay.gameover);
		player.hitPoints = 10f;
		EnemyBulletAt(Player.transform.position);
		Play(0.05f);
		Assert.True(GUIGamePlay.gameover);
		Assert.True(Showing("MissionFailed"));
		Assert.Null(Find("Weapons"));
		Assert.False(Player.GetComponent<Player_Death>().playercam.GetComponent<CameraKick>().enabled);
	}

	[Fact]
	public void DamageLowersTheSliderFlashesRedAndKillsAtZero()
	{
		Load("Changing Enemies");
		Player_Health health = Player.GetComponent<Player_Health>();
		health.TakeDamage(30);
		Play(0.02f);
		Assert.Equal(70f, health.healthSlider.value);
		// Right after damage the overlay is red at alpha 0.1, and it fades to nearly clear within
		// a second.
		Assert.Equal(new Color(1f, 0f, 0f, 0.1f), health.damageImage.color);
		Play(1f);
		Assert.InRange(health.damageImage.color.a, 0f, 0.001f);
		Assert.False(GUIGamePlay.gameover);
		// 70 more from 70 reaches zero, which ends the game, disables the player controller and
		// removes the weapons.
		health.TakeDamage(70);
		Play(0.05f);
		Assert.True(GUIGamePlay.gameover && Showing("MissionFailed"));
		Assert.False(Player.GetComponent<FPSPlayer>().enabled);
		Assert.Null(Find("Weapons"));
	}

	[Fact]
	public void SnipersWokenByThePlayerFaceMinusNinetyWhenFarAndThePlayerWithinThirteen()
	{
		Load("Changing Enemies");
		Transform far = Find("Sniper 1").transform, near = Find("Sniper 2").transform;
		Assert.True(Activate_Enemies.minus_ninety);
		// With the flag set at load, the far sniper faces 270 (that is, -90) and the near one 180.
		// Clearing the flag turns the far one to 90 on the next frame.
		Assert.Equal(270f, far.eulerAngles.y, 2);
		Assert.Equal(180f, near.eulerAngles.y, 2);
		Assert.True(far.GetComponent<Animation>().IsPlaying("Shot_Rifle"));
		Activate_Enemies.minus_ninety = false;
		Play(0.05f);
		Assert.Equal(90f, far.eulerAngles.y, 2);
	}

	[Fact]
	public void TheFireButtonAndJoystickStartHidden()
	{
		Load("Changing Enemies");
		Assert.False(Showing("FireButton"));
		Assert.False(Showing("Joystick"));
	}

	[Fact]
	public void ADragTurnsTheViewButNotOverTheButtonsNorWhilePausedAndInvertXTurnsItBack()
	{
		Load("Changing Enemies");
		Transform player = Player.transform;
		// Drags over the buttons on the right and the left of a 1024 by 768 screen, then one while
		// paused, all leave the view unturned.
		foreach (Touch ignored in new[] { Drag(900f, 100f, 30f), Drag(900f, 250f, 30f), Drag(100f, 100f, 30f) })
		{
			Host.Frame(1f / 60f, ignored);
		}
		PlayerPrefs.SetInt("Pause", 1);
		Host.Frame(1f / 60f, Drag(512f, 384f, 30f));
		Assert.Equal(0f, player.eulerAngles.y);
		PlayerPrefs.SetInt("Pause", 0);
		Host.Frame(1f / 60f, Drag(512f, 384f, 30f));
		// A 30-pixel drag turns the view 7.5 degrees, 0.25 per pixel. With invertX set it turns
		// back to -7.5, read as 352.5.
		Assert.Equal(7.5f, player.eulerAngles.y, 3);
		player.rotation = Quaternion.identity;
		player.GetComponent<TouchLook>().invertX = true;
		Host.Frame(1f / 60f, Drag(512f, 384f, 30f));
		Assert.Equal(352.5f, player.eulerAngles.y, 3);
	}

	[Fact]
	public void TheGrassWaveMovesAndAZeroStrengthFreezesIt()
	{
		Load("Changing Enemies");
		Material grass = Find("Grass").GetComponent<Renderer>().material;
		Vector4 before = grass.GetVector("_WaveAndDistance");
		Play(1f);
		Vector4 after = grass.GetVector("_WaveAndDistance");
		// The wave offsets move one second of play apart. Setting the fourth component to zero
		// then stops x from changing.
		Assert.True(after.x > before.x && after.y < before.y);
		grass.SetVector("_WaveAndDistance", new Vector4(after.x, after.y, after.z, 0f));
		Play(1f);
		Assert.Equal(after.x, grass.GetVector("_WaveAndDistance").x);
	}

	[Fact]
	public void GameOverStopsTheCarAndTheShooting()
	{
		Load("Changing Enemies");
		Until(() => AttackOnBuilding.attackOn);
		Player.GetComponent<Player_Health>().TakeDamage(100);
		// After game over the car keeps its place, and no enemy bullets are added in a second of
		// play.
		Vector3 car = Find("Car").transform.position;
		int bullets = Count("Enemy Bullet(Clone)");
		Play(1f);
		Assert.Equal(car, Find("Car").transform.position);
		Assert.Equal(bullets, Count("Enemy Bullet(Clone)"));
	}
}
