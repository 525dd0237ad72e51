/*
 * Ends the mission when the player's FPSPlayer hit points reach zero, by setting
 * GUIGamePlay.gameover and disabling the weapons and camera kick. Each collision with an object
 * tagged Bullet takes 10 hit points. Start fetches playerObj from the CameraKick on playercam, so
 * playercam must be assigned.
 */
using UnityEngine;

public class Player_Death : MonoBehaviour 
{

	public static int health=100;
	public Vector3 scale;
	public float originalWidth = 1024;
	public float originalHeight = 768;
	private bool onceUponATime;
	public static bool dead;
	private GameObject playerObj;
	public GameObject playercam,weapons;
	public static int counter;
	public static bool allowed;
	public int bulletcount=2;
	public int ebulletcount=2;
	public GUIStyle textstyle;
	// Use this for initialization
	void Start () 
	{
		onceUponATime = false;
		dead = false;
		bulletcount = 2;
		counter = 0;
		allowed = false;
		health=100;
		playerObj = playercam.GetComponent<CameraKick>().playerObj;
	}
	
	// Update is called once per frame
	void Update () 
	{
		FPSPlayer player = playerObj.GetComponent<FPSPlayer>();

		// This check runs every frame, so the shutdown repeats on each frame once hit points are
		// at or below 0.
		if (player.hitPoints <= 0)
		{
			GUIGamePlay.gameover = true;
			weapons.SetActive(false);
			playercam.GetComponent<CameraKick>().enabled = false;
		}
	}
	void OnCollisionEnter(Collision col) 
	{
		if (col.transform.tag == "Bullet")
		{
			FPSPlayer player = playerObj.GetComponent<FPSPlayer>();
			Debug.Log(player.hitPoints);
			player.hitPoints -= 10;	
			gameObject.GetComponent<Player_Health>().damaged = true;
			if (bulletcount <= 0 && !onceUponATime)
			{
				counter ++;
				onceUponATime = true;
				dead = true;
			}
		}
	}
}
