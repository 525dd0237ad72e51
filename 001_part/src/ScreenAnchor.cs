/*
 * Places the object at a bottom screen corner once on Start, 8 world units in front of the main
 * camera.
 */
using System;
using UnityEngine;

[Serializable]
public class ScreenAnchor : MonoBehaviour
{
	public int type;

	private Camera cam;

	public virtual void Start()
	{
		cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		// Type 1 is bottom-left and type 2 is bottom-right; any other value leaves the position
		// unchanged.
		if (type == 1)
		{
			transform.position = cam.ScreenToWorldPoint(new Vector3(0f, 0f, 8f));
		}
		else
		{
			if (type == 2)
			{
				transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 8f));
			}
		}
	}

	public virtual void Main()
	{
	}

}
