using UnityEngine;

public class enemy_counter : MonoBehaviour {

    private int counter;
    private int total;
    public GameObject[] doors;
    GameObject[] TerroristTags;
    // Use this for initialization
    void Start () {
        

    }
	
    // Update is called once per frame
    void Update () {
        if (!GUIGamePlay.gameover) {
            // Recounted every frame, so killed or spawned enemies change the doors immediately.
            TerroristTags = GameObject.FindGameObjectsWithTag ("enemy");
            total = TerroristTags.Length;
            // Ten or more enemies hide the doors; nine or fewer show them. After game over they
            // stay as last set.
            if (total >= 10) {
                for (int i = 0; i < doors.Length; i++) {
                    doors [i].SetActive (false);
                }
            } else {
                for (int i = 0; i < doors.Length; i++) {
                    doors [i].SetActive (true);
                }
            }
        }
    }
}
