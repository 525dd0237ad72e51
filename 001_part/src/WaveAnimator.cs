/*
 * Drifts the material's _WaveAndDistance vector every frame: x rises and y falls by random amounts
 * scaled by w and frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class WaveAnimator : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector4 waveAndDistance = GetComponent<Renderer>().material.GetVector("_WaveAndDistance");
		float w = waveAndDistance.w;
		// For example, with w = 1 at 60 fps, x moves by at most about 0.0017 per frame.
		waveAndDistance.x += Time.deltaTime * 0.1f * w * UnityEngine.Random.value;
		waveAndDistance.y -= Time.deltaTime * 0.1f * w * UnityEngine.Random.value;
		GetComponent<Renderer>().material.SetVector("_WaveAndDistance", waveAndDistance);
	}

	public virtual void Main()
	{
	}

}
