// Stand-in for the Unity engine (UnityEngine), not the engine: the time, input, screen, settings,
// level, camera, renderer, animation, GUI and collider members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;

		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float time
		{
			get { return (float)now; }
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;

		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; } = new Touch[0];
	}

	public static class Screen
	{
		public static int width = 1024;

		public static int height = 768;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in this dictionary for the life of the process, unlike Unity, which
		/// keeps PlayerPrefs between sessions.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// From 0 to 1, both ends included.
		public static float value
		{
			get { return random.Next(0, 1000001) / 1000000f; }
		}

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		// The player's log.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// Loads at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.nextLevel = name;
		}

		public static void LoadLevel(int index)
		{
			Host.nextLevel = Host.LevelName(index);
		}

		public static void OpenURL(string url)
		{
			// Only reports the address through the host, unlike Unity, which opens it in a
			// browser.
			Host.Say("no browser here; would open " + url);
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		Small
	}

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle value)
		{
			style = value;
		}

		public static void StartActivityIndicator()
		{
			// Only reports through the host, unlike Unity, which shows a spinner on the device.
			Host.Say("activity indicator (" + style + ") spinning");
		}
	}

	public class Camera : Behaviour
	{
		// Perspective, 60 degrees high; z is the distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float half = position.z * (float)Math.Tan(Math.PI / 6);
			Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * half * Screen.width / Screen.height, (position.y / Screen.height * 2f - 1f) * half, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class Material
	{
		readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();

		public Vector4 GetVector(string name)
		{
			return vectors.TryGetValue(name, out Vector4 value) ? value : new Vector4(0f, 0f, 0f, 0f);
		}

		public void SetVector(string name, Vector4 value)
		{
			vectors[name] = value;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public bool IsPlaying(string animation)
		{
			// True for the last name played until another is played, unlike Unity, where a clip
			// that does not loop stops playing when it ends.
			return playing == animation;
		}
	}

	public class GUITexture : Behaviour
	{
		// Its rectangle on the screen, in pixels from the bottom left.
		public Rect pixelInset;

		public bool HitTest(Vector2 position, Camera camera)
		{
			return position.x >= pixelInset.x && position.x <= pixelInset.x + pixelInset.width
				&& position.y >= pixelInset.y && position.y <= pixelInset.y + pixelInset.height;
		}
	}

	public static class GUI
	{
		// The labels drawn in this frame's OnGUI, kept for the host to show.
		public static readonly List<string> drawn = new List<string>();

		public static void Label(Rect position, string text)
		{
			drawn.Add(text);
		}
	}

	// A box of the given size about its object's position.
	public class Collider : Component
	{
		public bool enabled = true;

		public bool isTrigger;

		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position;
			Vector3 s = (size + other.size) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		public readonly Transform transform;

		internal Collision(Collider other)
		{
			gameObject = other.gameObject;
			transform = other.transform;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class GUIStyle
	{
	}
}
