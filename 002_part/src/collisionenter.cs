using UnityEngine;

public class collisionenter : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    void OnTriggerEnter(Collider col) {


        if (col.gameObject.tag == "Player")  {
            // score clears this flag four seconds after the latest trigger.
            score.doublescore = true;
            score.bonusStart = Time.time;
            Debug.Log ("adsfadsf");
        }
    }

}
