using UnityEngine;

public class test : MonoBehaviour {

	public static bool carpopup = false;

	void OnTriggerEnter(Collider other) {
		// GUIGamePlay opens the car popup and clears the flag.
		if (other.tag == "Car") {
			carpopup = true;
		}
	}
}
