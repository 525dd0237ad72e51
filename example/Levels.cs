// The host's part of the two levels that the scripts load, built in code as the scenes would
// hold them: plain objects, named, tagged and joined as the scripts look them up.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each level is built inside Host.Load, which holds back Awake until the builder returns, so every
/// field set here is in place before any script's Awake, Start or Update reads it.
/// </summary>
public static class Levels
{
	// The overlay the player sees, in the order it is listed.
	public static readonly List<GameObject> Panels = new List<GameObject>();

	// The frame at whose end the level was last built.
	public static int builtAt;

	/// <summary>
	/// AddLevel keeps names in first-registered order, so "mainmenu" gets index 0 and "Changing
	/// Enemies" index 1, the numbers Application.loadedLevel reports.
	/// </summary>
	public static void Register()
	{
		Host.AddLevel("mainmenu", () => Build(MainMenu));
		Host.AddLevel("Changing Enemies", () => Build(ChangingEnemies));
	}

	// What both levels share: a new overlay list, the load's frame, and the "Admob" object.
	static void Build(System.Action level)
	{
		// Load has already removed the old level's objects; clearing here keeps their panels out
		// of Program.Show's listing.
		Panels.Clear();
		// Load runs at the end of a frame, so this equals Host.frameCount until the next frame
		// starts, and Program.Show prints nothing in between.
		builtAt = Host.frameCount;
		new GameObject("Admob").AddComponent<GoogleMobileAdsDemoScript>();
		level();
	}

	/// <summary>
	/// Every object made here sits at height 0, so all distances the scripts measure lie in the x-z
	/// plane.
	/// </summary>
	static GameObject Make(string name, float x, float z, string tag = "Untagged")
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, 0f, z);
		return o;
	}

	// Prefabs are kept inactive; Instantiate makes active copies.
	static GameObject Prefab(string name, string tag)
	{
		GameObject o = Make(name, 0f, 0f, tag);
		Box(o, 0.2f, false);
		// While inactive, the prefab is left out of Host.Live(): it gets no Awake, Start, Update
		// or contacts, and no tag lookup finds it, while Instantiate sets each copy active.
		o.SetActive(false);
		return o;
	}

	static void Box(GameObject o, float size, bool trigger)
	{
		BoxCollider box = o.AddComponent<BoxCollider>();
		box.size = new Vector3(size, size, size);
		// In Host.Contacts, a pair with a trigger gets OnTriggerEnter, and two solid boxes get
		// OnCollisionEnter.
		box.isTrigger = trigger;
	}

	static GameObject Panel(string name)
	{
		GameObject o = new GameObject(name);
		Panels.Add(o);
		return o;
	}

	static GUITexture Texture(GameObject o, float x, float y, float size)
	{
		GUITexture texture = o.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(x, y, size, size);
		return texture;
	}

	static void MainMenu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<mainmenu>().Logo = Panel("Logo");
		menu.AddComponent<AdmobScriptForUseNativ>();
		GameObject camera = Make("Main Camera", 0f, -10f, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<SmoothFollow>().target = Make("Showroom Car", 0f, 0f).transform;
		Make("Anchor Left", 0f, 0f).AddComponent<ScreenAnchor>().type = 1;
		Make("Anchor Right", 0f, 0f).AddComponent<ScreenAnchor>().type = 2;
	}

	static void ChangingEnemies()
	{
		// With one name in the list, Building_Names always picks Bank.
		Make("Bank", 0f, 0f).AddComponent<Building_Names>().names = new[] { "Bank" };

		// The player stands near the bank, inside the zones that spawn and wake enemies.
		GameObject player = Make("!!!FPS Player", 0f, 15f, "Player");
		Box(player, 1f, false);
		player.AddComponent<FPSPlayer>();
		GameObject playerCamera = new GameObject("Player Camera");
		playerCamera.AddComponent<Camera>();
		playerCamera.AddComponent<CameraKick>().playerObj = player;
		GameObject weapons = new GameObject("Weapons");
		GameObject rifle = new GameObject("Rifle"), pistol = new GameObject("Pistol");
		// The rifle starts as the only active weapon, so InputControl's first switch finds index 0
		// and turns the pistol on.
		pistol.SetActive(false);
		player.AddComponent<InputControl>().weapons = new[] { rifle, pistol };
		// The barrel sits 1.5 units north of the player, at z 16.5.
		bullet_fire fire = Make("Barrel", 0f, 16.5f).AddComponent<bullet_fire>();
		fire.Body = Prefab("Player Bullet", "Untagged");

		// Enemies walk from the north to a gathering point, then assault the bank; restart_game
		// must start before GUIGamePlay, which clears the restart flag.
		Transform point = Make("Gathering Point", 0f, 45f).transform;
		GameObject enemyBullet = Prefab("Enemy Bullet", "Bullet");
		GameObject[] walkers = new GameObject[3];
		for (int i = 0; i < walkers.Length; i++)
		{
			// i * 4 - 4 places the three walkers at x -4, 0 and 4, 15 units north of the gathering
			// point at z 45.
			GameObject w = walkers[i] = Make("Terrorist " + (i + 1), i * 4f - 4f, 60f, "enemy");
			Box(w, 1f, false);
			w.AddComponent<Animation>();
			w.AddComponent<ReachingSpecificPoint>().specific_point = point;
			w.AddComponent<AttackOnBuilding>();
			// Host.Each gives Start to objects in creation order, and these walkers are made
			// before the GUI object, which is how restart_game starts before GUIGamePlay.
			w.AddComponent<restart_game>();
			w.AddComponent<death_conroller>();
			enemy_bullet gun = w.AddComponent<enemy_bullet>();
			gun.ebullet = enemyBullet;
			gun.mytransform = w.transform;
			w.transform.LookAt(point);
		}
		GameObject wave = Prefab("Wave Terrorist", "enemy");
		wave.AddComponent<Animation>();
		wave.AddComponent<Follow_Player>();
		wave.AddComponent<AttackOnPlayer>();
		wave.AddComponent<death_conroller>();
		GameObject spawnZone = Make("Spawn Zone", 0f, 15f);
		Box(spawnZone, 6f, true);
		Spawning_Enemies spawning = spawnZone.AddComponent<Spawning_Enemies>();
		// The one inactive prefab is listed three times; each copy made by Instantiate gets its
		// own components.
		spawning.terrorists = new[] { wave, wave, wave };
		spawning.player = player;
		GameObject[] snipers = { Make("Sniper 1", 20f, 15f, "enemy"), Make("Sniper 2", 0f, 25f, "enemy") };
		foreach (GameObject s in snipers)
		{
			s.AddComponent<Animation>();
			s.AddComponent<Simple_Attack>();
			s.AddComponent<death_conroller>();
			// The snipers stay asleep until Activate_Enemies sets them active, which is when
			// Host.Wake sends their Awake.
			s.SetActive(false);
		}
		GameObject activationZone = Make("Activation Zone", 0f, 15f);
		Box(activationZone, 6f, true);
		activationZone.AddComponent<Activate_Enemies>().enemies = snipers;

		// The car drives in from the west once the assault is on.
		GameObject car = Make("Car", -60f, 20f, "Car");
		Box(car, 2f, false);
		GameObject mainCamera = Make("Main Camera", 0f, -20f, "MainCamera");
		mainCamera.AddComponent<Camera>();
		car_movement drive = car.AddComponent<car_movement>();
		drive.point1 = Make("Car Stop", -6f, 20f).transform;
		drive.main_cam = mainCamera;
		drive.player_cam = playerCamera;
		// The car starts 54 units west of Car Stop and faces it; the popup zone at x -30 lies on
		// the line between them.
		car.transform.LookAt(drive.point1);
		GameObject popupZone = Make("Car Popup Zone", -30f, 20f);
		Box(popupZone, 4f, true);
		popupZone.AddComponent<test>();
		GameObject bonusZone = Make("Bonus Zone", 0f, -10f);
		Box(bonusZone, 4f, true);
		bonusZone.AddComponent<collisionenter>();
		Make("Health Pickup", 5f, 15f).AddComponent<HealthPickup>();
		Renderer grass = Make("Grass", 0f, 30f).AddComponent<Renderer>();
		grass.material.SetVector("_WaveAndDistance", new Vector4(0f, 0f, 0f, 1f));
		grass.gameObject.AddComponent<WaveAnimator>();

		// The overlay.
		GameObject gui = new GameObject("GUI");
		GUIGamePlay play = gui.AddComponent<GUIGamePlay>();
		// An array of three empty slots, one per walker.
		play.terrorist = new GameObject[walkers.Length];
		play.goMissionComplete = Panel("MissionComplete");
		play.goMissionFailed = Panel("MissionFailed");
		play.goGamePause = Panel("GamePause");
		play.goButtonPause = Panel("ButtonPause");
		play.joystick = Panel("Joystick");
		play.FireButtton = Panel("FireButton");
		play.SwitchRiffle = Panel("SwitchRiffle");
		play.PickHealth = Panel("PickHealth");
		play.PlayerHealth = Panel("PlayerHealth");
		play.enemygathered = Panel("EnemyGathered");
		play.HealthAdded = Panel("HealthAdded");
		play.carpopup = Panel("CarPopup");
		play.fightback = Panel("FightBack");
		gui.AddComponent<AdmobScriptForUse>();
		gui.AddComponent<Enable_FirstPlayer>();
		gui.AddComponent<skip_scene>().terrorist = walkers;
		deavtivation hide = gui.AddComponent<deavtivation>();
		hide.firebutton = play.FireButtton;
		hide.joystick = play.joystick;
		hide.weapon = weapons;
		gui.AddComponent<enemy_counter>().doors = new[] { Make("Door 1", -10f, 0f), Make("Door 2", 10f, 0f) };
		// The health slider starts full at 100 of 100, and Program.Show prints its value beside
		// the PlayerHealth panel name.
		Slider slider = play.PlayerHealth.AddComponent<Slider>();
		slider.maxValue = 100f;
		slider.value = 100f;

		// Within one object, behaviours get their messages in the order they were added, so these
		// player scripts run after FPSPlayer and InputControl.
		Player_Death death = player.AddComponent<Player_Death>();
		death.playercam = playerCamera;
		death.weapons = weapons;
		Player_Health health = player.AddComponent<Player_Health>();
		health.healthSlider = slider;
		health.damageImage = new GameObject("Damage Image").AddComponent<Image>();
		health.WeaponBehaviour = weapons;
		health.camera = playerCamera;
		player.AddComponent<score>();
		TouchLook look = player.AddComponent<TouchLook>();
		// Each button texture is a square pixel inset: the fire button 100 wide at (874, 50), the
		// zoom button 100 wide at (874, 200), and the joystick 300 wide at (0, 0).
		look.disable_shootButton = Texture(play.FireButtton, 874f, 50f, 100f);
		look.disable_zoomButton = Texture(new GameObject("Zoom Button"), 874f, 200f, 100f);
		look.disable_Touchlook_Rect = Texture(play.joystick, 0f, 0f, 300f);
	}
}
