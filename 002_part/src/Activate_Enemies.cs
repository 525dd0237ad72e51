using UnityEngine;

public class Activate_Enemies : MonoBehaviour {

	public static bool minus_ninety;
	public GameObject[] enemies;

	void Start () {
		minus_ninety = false;
	}

	void OnTriggerEnter(Collider col) {
		// Simple_Attack turns far enemies to -90 once this is set.
		if (col.transform.tag == "Player") {
			for (int i = 0; i < enemies.Length; i++) {
				enemies [i].SetActive (true);
			}
			minus_ninety = true;
		}
	}
}
