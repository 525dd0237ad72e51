/*
 * Circles the object around target each frame at a fixed 42-degree pitch, keeping it distance
 * units away and advancing the yaw every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;

	public Transform target1;

	public float distance;

	public float height;

	public float heightDamping;

	public float rotationDamping;

	public float distancenew;

	public float xSpeed;

	public float ySpeed;

	public int yMinLimit;

	public int yMaxLimit;

	private float x;

	private float y;

	public SmoothFollow()
	{
		distance = 10f;
		height = 5f;
		heightDamping = 2f;
		rotationDamping = 3f;
		distancenew = 10f;
		xSpeed = 250f;
		ySpeed = 120f;
		yMinLimit = -20;
		yMaxLimit = 80;
	}

	public virtual void Update()
	{
		// Yaw grows by 0.35 plus the frame time, e.g. at 60 fps about 0.367 degrees per frame,
		// roughly 22 degrees per second.
		x += 0.35f + Time.deltaTime;
		Quaternion rotation = Quaternion.Euler(42f, x, 0f);
		// Rotating the backward offset puts the object behind the target along its own view
		// direction, so it keeps facing the target.
		Vector3 position = rotation * new Vector3(0f, 0f, -distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
	}

	public virtual void Main()
	{
	}

}
