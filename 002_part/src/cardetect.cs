using UnityEngine;

public class cardetect : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    /// <summary>
    /// Unity calls this when another collider enters this object's trigger.
    /// </summary>
    void OnTriggerEnter(Collider other) {
        if (other.tag == "Car") {
        }

    }
}
