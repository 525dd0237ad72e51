// Stand-in for Unity's UI package (UnityEngine.UI), not the package: the slider and image that
// the health display holds.
using System;

namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float minValue;

		public float maxValue = 1f;

		float current;

		// Kept between minValue and maxValue.
		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, minValue, maxValue); }
		}
	}

	public class Image : Behaviour
	{
		public Color color;
	}
}
