using UnityEngine;

public class Building_Names : MonoBehaviour {

	public static string buildingName;
	public static bool location;
	public string[] names;

	void Awake () {
		// Picked before any Start, so Runtime_Attack and Spawning_Enemies find the same building.
		buildingName = names [Random.Range (0, names.Length)];
		location = false;
	}
}
