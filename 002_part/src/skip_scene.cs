using System.Collections;
using UnityEngine;

public class skip_scene : MonoBehaviour {
    public GameObject[] terrorist;

    // Use this for initialization
    void Start () {
	
    }
	
    // Update is called once per frame
    void Update () {
        // skip is not cleared here; this repeats every frame until the coroutine disables the
        // script.
        if (GUIGamePlay.skip ) {
            ReachingSpecificPoint.showpopup = false;
            Debug.Log (ReachingSpecificPoint.showpopup);
            for (int i = 0; i < terrorist.Length; i++) {

                // Each terrorist needs both AttackOnBuilding and ReachingSpecificPoint.
                terrorist[i].GetComponent<AttackOnBuilding> ().enabled = true;
                terrorist[i].GetComponent<ReachingSpecificPoint> ().enabled = false;

            }
            StartCoroutine (attack ());

        }
    }

    IEnumerator attack() {
        yield return new WaitForSeconds (3.0f);
        // The first coroutine to finish disables this script three seconds after skipping.
        GetComponent<skip_scene> ().enabled = false;
    }

}
