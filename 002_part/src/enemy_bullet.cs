using System.Collections;
using UnityEngine;

public class enemy_bullet : MonoBehaviour {

    public GameObject ebullet;
    private bool shoot = false;
    public Transform barrelEnd;
    public Transform mytransform;
    public float nextFire = 0.5F;
    public float currentFire =0.5f;

    // Use this for initialization
    void Start () {
        shoot = false;

    }
	
    // Update is called once per frame
    void Update() {
        // Fires only during the assault, before game over, while Shot_Rifle plays on mytransform.
        if (!GUIGamePlay.gameover && AttackOnBuilding.attackOn && mytransform.GetComponent<Animation>().IsPlaying ("Shot_Rifle") && Time.time > nextFire) {
            // With currentFire 0.5, a shot at 10.2 s allows the next after 10.7 s.
            nextFire = Time.time + currentFire;


            Instantiate (ebullet, transform.position, transform.rotation);

        }

    }


    IEnumerator waitforbullet( ) {
        yield return new WaitForSeconds (0.5f);
        Instantiate (ebullet, transform.position, transform.rotation);
        shoot = false;
    }
}
