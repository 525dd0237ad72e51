/*
 * Walks this enemy toward specific_point and then hands control to AttackOnBuilding. While the
 * enemy is 1 unit or more away, it turns, moves forward at 3 units per second and keeps the static
 * showpopup true for GUIGamePlay. Closer than that, it idles, and after 3 seconds it enables
 * AttackOnBuilding and disables itself.
 */
using UnityEngine;
using System.Collections;

public class ReachingSpecificPoint : MonoBehaviour {
	public Transform specific_point;
	float distance;
	int number;
	int random_no;
	float movingSpeed = 3f;
	float rotationSpeed = 3f;
	public static bool showpopup=false;
	
	void Start () {
		number = 1;
		GetComponent <Animation> ().Play ("Sit");
		gameObject.GetComponent<AttackOnBuilding>().enabled=false;
		showpopup = false;
	}
	
	void Update () {
		if (!GUIGamePlay.gameover)
        {
            distance = (transform.position - specific_point.position).magnitude;
            if (number == 1)
            {
                if (distance >= 1f)
                {
                    GetComponent<Animation>().Play("Walk_Rifle");
                    var targetDirection = specific_point.position - transform.position;
                    // Slerp with the factor rotationSpeed*deltaTime turns only part of the way
                    // each frame. At 60 fps that is 3/60 = 0.05 of the remaining angle.
                    transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
                    transform.position += transform.forward * movingSpeed * Time.deltaTime;
                    showpopup = true;
                }

                else
                {
                    GetComponent<Animation>().Play("Idle");
                    StartCoroutine(waitForEnableScript());
                }
            }
        }
	}

	IEnumerator waitForEnableScript()
	{
		yield return new WaitForSeconds(3f);
		gameObject.GetComponent<AttackOnBuilding>().enabled=true;
		// Hands over as restart_game and skip_scene do, so the walk no longer pulls the enemy back.
		enabled=false;
	}
}
