/*
 * A trigger that spawns the terrorists prefabs near the player when an object tagged Player
 * enters, then turns its collider back on 10 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Spawning_Enemies : MonoBehaviour 
{
	public Transform building;
	public GameObject[] terrorists;
	public GameObject player;
	public int randomno;
	public int spottedno;
	
	void Start () 
	{
		spottedno = 1;
		building = GameObject.Find (Building_Names.buildingName).transform;
	}
	
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider col) 
	{
		if (col.transform.tag == "Player") 
		{
			Building_Names.location=true;
			for (int i = 0; i<terrorists.Length; i++) 
			{
				// Prefab i is placed i*4 along x and i*8 along z from the player, at height 0.078,
				// and turned to face the building. For example, index 2 lands 8 along x and 16
				// along z.
				GameObject terrorist = Instantiate(terrorists[i],new Vector3(player.transform.position.x+i*4,0.078f,player.transform.position.z+i*8), Quaternion.identity);
				terrorist.transform.LookAt(building);				
				spottedno = 1;
			}
			GetComponent <Collider> ().enabled = false;
			StartCoroutine (enableDoorAgain ());
		}

	}
	IEnumerator enableDoorAgain()
	{
		yield return new WaitForSeconds (10f);
		GetComponent<BoxCollider> ().enabled = true;
	}
}
