using System.Collections;
using UnityEngine;

public class death_conroller : MonoBehaviour {

    public static bool dead = false;
    private bool onceUponATime;

    public static int counter;
    public static bool allowed;
    public int bulletcount = 2;
    public int ebulletcount = 2;
    public bool margya = false;

	// Use this for initialization
	void Start () {
        // Every enemy's Start resets the shared statics, so a newly spawned one clears them for
        // all.
        onceUponATime = false;
        dead = false;
        bulletcount = 2;
        counter = 0;
        allowed = false;
        margya = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Another script sets margya to start the death sequence.
        if (margya) {
            // Each behaviour is optional; only those present are switched off so the body stops
            // acting.
            if(transform.gameObject.GetComponent<AttackOnBuilding>()) {
                transform.gameObject.GetComponent<AttackOnBuilding>().enabled = false;
            }
            if(transform.gameObject.GetComponent<Simple_Attack>()) {
                transform.gameObject.GetComponent<Simple_Attack>().enabled = false;
            }
            if(transform.gameObject.GetComponent<Runtime_Attack>()) {
                transform.gameObject.GetComponent<Runtime_Attack>().enabled = false;
            }
            if(transform.gameObject.GetComponent<Follow_Player>()) {
                transform.gameObject.GetComponent<Follow_Player>().enabled = false;
            }
            if(transform.gameObject.GetComponent<AttackOnPlayer>()) {
                transform.gameObject.GetComponent<AttackOnPlayer>().enabled = false;
            }
            // Needs an Animation component with a "Death" clip.
            transform.GetComponent<Animation>().Play("Death");

                // Cleared at once so the animation and removal start only once.
                margya = false;
            StartCoroutine (destroyBody ());
            }
  
	}

    IEnumerator destroyBody() {
        // Leaves three seconds for the death animation before the object is removed.
        yield return new WaitForSeconds (3);
        Destroy(this.gameObject);

    }
}
