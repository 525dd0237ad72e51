using UnityEngine;

public class deavtivation : MonoBehaviour {
    public GameObject firebutton ;
    public GameObject joystick ;
    public GameObject weapon;

    // Use this for initialization
    void Start () {
        // The weapon reference is not touched here.
        firebutton.SetActive (false);
        joystick.SetActive (false);
    }
	
    // Update is called once per frame
    void Update () {
	
    }
}
