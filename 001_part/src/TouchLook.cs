/*
 * Turns the object from touch drags while the Pause preference is 0. Each moving touch outside
 * three GUITexture regions is scaled by sensitivity and frame time into pitch and yaw deltas,
 * which can be inverted. The deltas are then added to the local Euler angles, up to three times
 * per touch, under separate angle checks. Pitch that lands between 180 and 315 degrees is set to
 * 315.1.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchLook : MonoBehaviour
{
	public float sensitivityX;

	public float sensitivityY;

	public bool invertX;

	public bool invertY;

	public GUITexture disable_shootButton;

	public GUITexture disable_zoomButton;

	public GUITexture disable_Touchlook_Rect;

	private Vector2 delta;

	private float rotationY;

	private float rotationX;

	public TouchLook()
	{
		sensitivityX = 5f;
		sensitivityY = 5f;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		if (PlayerPrefs.GetInt("Pause") == 0)
		{
			if (Input.touches.Length > 0)
			{
				int i = 0;
				Touch[] touches = Input.touches;
				while (i < touches.Length)
				{
					if (touches[i].phase == TouchPhase.Moved)
					{
						// Touches over the disable area, the shoot button or the zoom button are
						// skipped, so those controls do not rotate the view.
						if (!disable_Touchlook_Rect.HitTest(touches[i].position, null))
						{
							if (!disable_shootButton.HitTest(touches[i].position, null))
							{
								if (!disable_zoomButton.HitTest(touches[i].position, null))
								{
									delta = touches[i].deltaPosition;
									rotationY = delta.x * sensitivityX * Time.deltaTime;
									rotationY = ((!invertX) ? rotationY : (rotationY * -1));
									rotationX = delta.y * sensitivityY * Time.deltaTime;
									// Horizontal drag maps to yaw; by default an upward drag gives
									// a negative pitch, which tilts the view up, unless invertY is
									// set.
									rotationX = ((!invertY) ? (rotationX * -1) : rotationX);
									// eulerAngles reports values in 0..360, so this add happens
									// only while yaw is below 180.
									if (!(transform.eulerAngles.y <= -180f))
									{
										if (!(transform.eulerAngles.y >= 180f))
										{
											transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationY, 0f);
										}
									}
									// Pitch in 0..45 or 315..360, meaning at most 45 degrees down
									// or up, gets the delta added again.
									if (transform.eulerAngles.x <= 45f || !(transform.eulerAngles.x < 315f))
									{
										transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationY, 0f);
									}
									if (!(transform.eulerAngles.x <= -180f))
									{
										if (!(transform.eulerAngles.x >= 180f))
										{
											transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationY, 0f);
										}
									}
									// Pitch between 180 and 315 is more than 45 degrees upward, so
									// it is clamped back to 315.1.
									if (!(transform.eulerAngles.x >= 315f))
									{
										if (!(transform.eulerAngles.x <= 180f))
										{
											Vector3 eulerAngles = transform.eulerAngles;
											eulerAngles.x = 315.1f;
											transform.eulerAngles = eulerAngles;
										}
									}
								}
							}
						}
					}
					i++;
				}
			}
		}
	}

	public virtual void Main()
	{
	}

}
