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

	private float rotationZ;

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
		// Look input is ignored unless the stored Pause flag is 0, including when the key was
		// never set.
		if (PlayerPrefs.GetInt("Pause") == 0)
		{
			if (Input.touches.Length > 0)
			{
				int num = 0;
				Touch[] array = Input.touches;
				int num2 = array.Length;
				while (num < num2)
				{
					if (array[num].phase == TouchPhase.Moved)
					{
						// All three GUITextures must be assigned, or HitTest throws on the first
						// moved touch.
						if (!disable_Touchlook_Rect.HitTest(array[num].position, null))
						{
							if (!disable_shootButton.HitTest(array[num].position, null))
							{
								if (!disable_zoomButton.HitTest(array[num].position, null))
								{
									delta = array[num].deltaPosition;
									rotationZ = delta.x * sensitivityX * Time.deltaTime;
									rotationZ = ((!invertX) ? (rotationZ * 1) : (rotationZ * -1));
									rotationX = delta.y * sensitivityY * Time.deltaTime;
									rotationX = ((!invertY) ? (rotationX * -1) : rotationX);
									if (!(transform.eulerAngles.y <= -180f))
									{
										if (!(transform.eulerAngles.y >= 180f))
										{
											transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationZ, 0f);
										}
									}
									// Pitch between 45 and 315 skips this add; in-range touches
									// can apply the delta more than once per frame.
									if (transform.eulerAngles.x <= 45f || !(transform.eulerAngles.x < 315f))
									{
										transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationZ, 0f);
									}
									if (!(transform.eulerAngles.x <= -180f))
									{
										if (!(transform.eulerAngles.x >= 180f))
										{
											transform.localEulerAngles = transform.localEulerAngles + new Vector3(rotationX, rotationZ, 0f);
										}
									}
									// Pitch landing between 180 and 315 is snapped to 315.1, just
									// inside the allowed upward range.
									if (!(transform.eulerAngles.x >= 315f))
									{
										if (!(transform.eulerAngles.x <= 180f))
										{
											float x = 315.1f;
											Vector3 eulerAngles = transform.eulerAngles;
											eulerAngles.x = x;
											transform.eulerAngles = eulerAngles;
										}
									}
								}
							}
						}
					}
					num++;
				}
			}
		}
	}

	public virtual void Main()
	{
	}

}
