using System.Collections;
using UnityEngine;

public class score : MonoBehaviour {

    private float distanceTravelled;
    private Vector3 lastPosition;
    private float scorecount;
    public static bool doublescore = false;
    // Time of the latest bonus trigger, set by collisionenter.
    public static float bonusStart;
    private bool timing;

	// Use this for initialization
	void Start () {

        lastPosition = transform.position;
        distanceTravelled = 0.0f;
        scorecount=0.0f;
        doublescore = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (doublescore) {
            // Bonus multiplies this frame's movement by 10: moving 0.5 units adds 5.
            distanceTravelled += Vector3.Distance (transform.position, lastPosition)*10;
            // One timer runs per bonus; it clears the flag four seconds after the latest trigger.
            if (!timing) {
                timing = true;
                StartCoroutine (WaitFortime ());
            }
        } else {
            distanceTravelled += Vector3.Distance(transform.position, lastPosition);
        }
        scorecount = distanceTravelled;
        // Updated after measuring so each frame adds only its own movement.
        lastPosition = transform.position;
    }

    void OnGUI() {

        GUI.Label (new Rect (10, 10, 100, 100), "" + scorecount);
    }

    IEnumerator WaitFortime() {
        while (Time.time < bonusStart + 4.0f)
            yield return null;
        doublescore = false;
        timing = false;


    }

}
