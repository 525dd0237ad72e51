using UnityEngine;

public class Enable_FirstPlayer : MonoBehaviour {

	public static bool reach;
	public static bool fightback;

	void Start () {
		reach = false;
		fightback = false;
	}

	void Update () {
		// Set once when the car has reached: the overlay shows the player's controls on reach and
		// clears fightback when it opens its popup.
		if (car_movement.reached && !reach) {
			reach = true;
			fightback = true;
		}
	}
}
