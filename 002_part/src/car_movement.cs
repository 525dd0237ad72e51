using System.Collections;
using UnityEngine;

public class car_movement : MonoBehaviour {

    public float moveSpeed = 3.0f;
    public float rotationSpeed = 3.0f;
    public Transform point1;
    public GameObject[] enemies;
    private int number = 1;
    public float distance;
    private bool switchcamera;
    public static bool reached= false;
    public GameObject main_cam;
    public GameObject player_cam;
    // Use this for initialization
    void Start () {
        number = 1;
        distance = 0.0f;
        main_cam.SetActive (true);
        player_cam.SetActive (false);
        reached = false;
        // Also clears the shared assault flag so a reloaded scene starts with no attack.
        AttackOnBuilding.attackOn = false;

    }
	
	// Update is called once per frame
	void Update() {
        if (!GUIGamePlay.gameover) {
            // Set further down, so the camera swap happens the frame after the assault is first
            // seen.
            if (switchcamera) {
                main_cam.SetActive (false);
                player_cam.SetActive (true);
            }
            if (AttackOnBuilding.attackOn == true) {
                switchcamera = true;
                distance = (transform.position - point1.position).magnitude;
                // Drives along its own forward axis at 30 units per second, not steered toward
                // point1, and halts within 5 units.
                if (distance >= 5.0f) {
                    transform.position += transform.forward * 30 * Time.deltaTime;

                } else {
                    transform.position = transform.position;
                    // Runs every frame while halted; reached becomes true one second after the
                    // first call.
                    StartCoroutine (waitForCameraSwitching ());
                }
            }
        }
    }

    IEnumerator waitForCameraSwitching() {
        yield return new WaitForSeconds(1.0f);
        reached = true;
    }
}
