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
            // score clears this flag four seconds after its bonus starts.
            score.doublescore = true;
            Debug.Log ("adsfadsf");
        }
    }

}
