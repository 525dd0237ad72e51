/*
 * Each frame until game over, this enemy turns to face the first Player-tagged object when within
 * range and plays its rifle shot.
 */
using UnityEngine;

public class AttackOnPlayer : MonoBehaviour {

	public float range = 5f;
	Transform player;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		if (!GUIGamePlay.gameover && (player.position - transform.position).magnitude <= range) {
			transform.LookAt (player);
			GetComponent<Animation> ().Play ("Shot_Rifle");
		}
	}
}
