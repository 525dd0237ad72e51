/*
 * Keeps this enemy firing in place. Within 13 units it faces the player, and otherwise it turns to
 * a fixed side. Beyond 13 units the yaw is 90 degrees, or -90 when Activate_Enemies.minus_ninety
 * is true, because that check runs second and overrides the first. Awake finds the player by the
 * Player tag.
 */
using UnityEngine;

public class Simple_Attack: MonoBehaviour 
{
	public Transform player;	
	float distance;
	int number;
	float movingSpeed = 10f;
	float rotationSpeed = 3f;
	Vector3 pos;
	
	void Awake () 
	{
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		pos = new Vector3 (transform.localRotation.x, transform.localRotation.y, transform.localRotation.z);
		
	}

	void Start () 
	{
		number = 1;
		distance = 0;
		GetComponent<Animation> ().Play ("Sit");
	}
	
	void Update () 
	{
		if (!GUIGamePlay.gameover) {
            distance = (transform.position - player.position).magnitude;
            if (distance >= 13f)
            {
                transform.localEulerAngles = new Vector3(0, 90, 0);
                GetComponent<Animation>().Play("Shot_Rifle");
            }
            if (distance >= 13 && Activate_Enemies.minus_ninety)
            {
                transform.localEulerAngles = new Vector3(0, -90, 0);
                GetComponent<Animation>().Play("Shot_Rifle");
            }


            if (distance < 13)
            {
                transform.LookAt(player);
                GetComponent<Animation>().Play("Shot_Rifle");
            }
        }
	}
}
