using UnityEngine;

public class Follow_Player : MonoBehaviour {

	public float speed = 10f;
	public float stopDistance = 5f;
	Transform player;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player").transform;
	}

	void Update () {
		// Runs at the player until within stopDistance, where AttackOnPlayer takes over.
		if (!GUIGamePlay.gameover && (player.position - transform.position).magnitude > stopDistance) {
			transform.LookAt (player);
			GetComponent<Animation> ().Play ("Run_Rifle");
			transform.position += transform.forward * speed * Time.deltaTime;
		}
	}
}
