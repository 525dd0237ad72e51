using UnityEngine;

public class restart_game : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Both components must be on this object.
        if(GUIGamePlay.restart) {
            GetComponent<ReachingSpecificPoint> ().enabled = false;
            GetComponent<AttackOnBuilding> ().enabled = true;
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Repeated each frame while restart is set, so it overrides other changes to these
        // components.
        if(GUIGamePlay.restart) {
            GetComponent<ReachingSpecificPoint>().enabled = false;
            GetComponent<AttackOnBuilding>().enabled = true;
        }
	}
}
