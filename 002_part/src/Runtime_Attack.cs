/*
 * Runs this enemy toward the object named by Building_Names.buildingName and fires at it. At 30
 * units or more it turns toward the building and moves at 15 units per second. Closer than 30 it
 * faces the building, plays the firing animation and sets the static attackOn. While attackOn is
 * set, it faces the player when within 20 units and clears attackOn otherwise.
 */
using UnityEngine;

public class Runtime_Attack : MonoBehaviour 
{
	public Transform player;	
	public Transform building;
	float distance;
	float distanceToPlayer;
	public static bool attackOn = false;
	int number;
	int indexOfBuild;
	float movingSpeed = 10f;
	float rotationSpeed = 3f;

	void Start () 
	{
		distance = 0;
		// Looks objects up by exact name. Start throws if the player is missing; if the object
		// named by Building_Names.buildingName is missing, FindNow looks again after 1 second.
		player = GameObject.Find ("!!!FPS Player").transform;
		Debug.Log (Building_Names.buildingName);
		FindNow ();
		Invoke ("FindNow", 1f);
		attackOn = false;
	}

	void FindNow()
	{
		if (GameObject.Find (Building_Names.buildingName)) {
			building = GameObject.Find (Building_Names.buildingName).transform;
		}
	}
	
	
	void Update () 
	{
		if (!GUIGamePlay.gameover && building) {
			distance = (transform.position - building.position).magnitude;
			if (distance >= 30) {
				GetComponent<Animation>().Play("Run_Rifle");
				var targetDirection = building.position - transform.position;
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (targetDirection), rotationSpeed * Time.deltaTime);
				transform.position += transform.forward * 15f * Time.deltaTime;
			} else {
				transform.LookAt(building);
				GetComponent<Animation> ().Play ("Shot_Rifle");
				attackOn=true;
			}
			// The building and player checks can both run in one frame. The player check runs
			// last, so its LookAt decides the final facing.
			if(attackOn)
				{
					distanceToPlayer = (player.position - transform.position).magnitude;
					Debug.Log(distanceToPlayer);
					if(distanceToPlayer<=20)
					{
						transform.LookAt(player);
						GetComponent<Animation> ().Play ("Shot_Rifle");
					}
					else
					{
					attackOn=false;
					}
				}
	}
	}	
}
