using System.Collections;
using UnityEngine;

public class score : MonoBehaviour {

    private float distanceTravelled;
    private Vector3 lastPosition;
    private float scorecount;
    public static bool doublescore = false;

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
            // A coroutine starts every bonus frame; the first clears the flag four seconds after
            // the bonus began.
            StartCoroutine (WaitFortime ());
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
        yield return new WaitForSeconds (4.0f);
        doublescore = false;


    }

}
