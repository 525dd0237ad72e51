// Stand-in for the first-person player package that the game was built on, not the package:
// only the members that the game's scripts call, doing what those scripts expect of them.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100f;
}

public class CameraKick : MonoBehaviour
{
	public GameObject playerObj;
}

public class WeaponBehavior : MonoBehaviour
{
}

public class InputControl : MonoBehaviour
{
	public static bool add;

	public static bool switchriffle;

	public static bool pickhealth;

	public GameObject[] weapons;

	void Start()
	{
		add = false;
	}

	// A switch request makes the next weapon the active one.
	void Update()
	{
		if (switchriffle)
		{
			switchriffle = false;
			int current = System.Array.FindIndex(weapons, w => w.activeSelf);
			weapons[current].SetActive(false);
			weapons[(current + 1) % weapons.Length].SetActive(true);
		}
	}
}

public class HealthPickup : MonoBehaviour
{
	public static bool healthadded;

	// An active pickup takes a pick request as being picked up.
	void Update()
	{
		if (InputControl.pickhealth)
		{
			InputControl.pickhealth = false;
			healthadded = true;
			InputControl.add = true;
			gameObject.SetActive(false);
		}
	}
}
