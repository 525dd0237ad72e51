// Stand-in for the Unity engine (UnityEngine), not the engine: only the object, component and
// message members that the game's scripts call, run frame by frame by the Host at the bottom.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// Unity's "if (obj)": false for null and for what was destroyed.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		// Copies a GameObject: its components field by field, a new Transform at the pose given, active.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be copied here, and any other Object fails this cast; Unity
			// also clones components and assets.
			GameObject source = (GameObject)(Object)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, active = false };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components)
			{
				// This is a shallow copy: arrays, lists and other reference fields stay shared
				// with the original, and private unserialized fields are copied too, where Unity
				// gives the clone its own copies of serialized fields only.
				Component clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour b)
				{
					b.awoken = b.started = false;
				}
				copy.Attach(clone);
			}
			copy.SetActive(true);
			return (T)(Object)copy;
		}

		public static void Destroy(Object obj)
		{
			// Only destroyed GameObjects are removed at the end of the frame; destroying a
			// component does nothing here, while Unity removes it.
			Host.doomed.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		public readonly Transform transform;

		internal readonly List<Component> components = new List<Component>();

		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
			Host.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			Host.Wake(this);
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public static GameObject Find(string name)
		{
			return Host.Live().FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.Live().FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.Live().Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Host.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(Later(methodName, time));
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Host.Send(this, methodName);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// A running coroutine: goes on when its wait is over, stops with its object.
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;

		internal IEnumerator routine;

		internal bool done;

		double resumeAt;

		int frame;

		internal bool Due
		{
			// A coroutine of an inactive object waits here and goes on when the object is
			// activated again; Unity stops it on deactivation.
			get { return !done && owner.gameObject.active && Host.frameCount > frame && Time.now >= resumeAt; }
		}

		internal void Step()
		{
			done = !routine.MoveNext();
			// Only WaitForSeconds delays; any other yielded value, such as null or another
			// coroutine, resumes on the next frame, where Unity waits for a yielded coroutine to
			// finish.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Time.now + (wait == null ? 0 : wait.seconds);
			frame = Host.frameCount;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		// No parents here, so local equals world.
		public Quaternion localRotation
		{
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.ToEuler(); }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0f, 0f, 1f); }
		}

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction.magnitude > 0f)
			{
				rotation = Quaternion.LookRotation(direction);
			}
		}
	}

	// The host's part, which Unity keeps to itself: levels, frames, and what the stand-ins did.
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Object> doomed = new List<Object>();

		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();

		static readonly List<string> levels = new List<string>();

		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static bool loading;

		internal static string nextLevel;

		public static int frameCount;

		public static string level;

		// What the stand-ins did (ads shown, addresses, the activity indicator), in order.
		public static readonly List<string> said = new List<string>();

		public static void AddLevel(string name, Action build)
		{
			if (!builders.ContainsKey(name))
			{
				levels.Add(name);
			}
			builders[name] = build;
		}

		internal static string LevelName(int index)
		{
			return levels[index];
		}

		public static IEnumerable<GameObject> Live()
		{
			return objects.Where(o => o.active && !o.destroyed).ToList();
		}

		public static void Say(string what)
		{
			said.Add(what);
			Console.WriteLine("[" + Time.time.ToString("0.00") + "s] " + what);
		}

		// Plays whole seconds at 60 frames a second; each is called after every frame.
		public static void Play(float seconds, Action each = null)
		{
			for (int n = (int)Math.Round(seconds * 60f); n > 0; n--)
			{
				Frame(1f / 60f);
				each?.Invoke();
			}
		}

		// One frame of the given length, with the touches of that frame.
		public static void Frame(float seconds, params Touch[] touches)
		{
			frameCount++;
			Input.touches = touches;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			Each(null);
			// FixedUpdate runs once per frame whatever the frame's length, not on Unity's fixed
			// time step.
			Each("FixedUpdate");
			Contacts();
			Each("Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.Due)
				{
					c.Step();
				}
			}
			coroutines.RemoveAll(c => c.done);
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.touches = new Touch[0];
			foreach (GameObject o in doomed.OfType<GameObject>())
			{
				Remove(o);
			}
			doomed.Clear();
			if (nextLevel != null)
			{
				Load();
			}
		}

		static void Load()
		{
			objects.ToList().ForEach(Remove);
			coroutines.Clear();
			touching.Clear();
			level = nextLevel;
			nextLevel = null;
			Application.loadedLevel = levels.IndexOf(level);
			loading = true;
			builders[level]();
			loading = false;
			objects.ToList().ForEach(Wake);
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			o.components.ForEach(c => c.destroyed = true);
			objects.Remove(o);
			coroutines.RemoveAll(c => c.owner.gameObject == o);
		}

		// Awake, once, for each behaviour of an active object; deferred while a level is built.
		internal static void Wake(GameObject o)
		{
			if (o.active && !loading)
			{
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
				{
					b.awoken = true;
					Send(b, "Awake");
				}
			}
		}

		// Sends a frame message to each enabled behaviour of the active objects, Start first.
		static void Each(string message)
		{
			foreach (MonoBehaviour b in Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (b.enabled && b.gameObject.active && !b.destroyed)
				{
					if (!b.started)
					{
						b.started = true;
						Send(b, "Start");
					}
					if (message != null)
					{
						Send(b, message);
					}
				}
			}
		}

		static void Contacts()
		{
			List<Collider> colliders = Live().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					// Only enter messages are sent, with no stay or exit, and neither object needs
					// a Rigidbody, unlike Unity.
					if (a.Overlaps(b) && now.Add((a, b)) && !touching.Contains((a, b)) && a.enabled && b.enabled)
					{
						if (a.isTrigger || b.isTrigger)
						{
							SendAll(a.gameObject, "OnTriggerEnter", b);
							SendAll(b.gameObject, "OnTriggerEnter", a);
						}
						else
						{
							SendAll(a.gameObject, "OnCollisionEnter", new Collision(b));
							SendAll(b.gameObject, "OnCollisionEnter", new Collision(a));
						}
					}
				}
			}
			touching = now;
		}

		static void SendAll(GameObject o, string message, object argument)
		{
			o.components.OfType<MonoBehaviour>().ToList().ForEach(b => Send(b, message, argument));
		}

		// Calls a message method found by name on the class or a base class, private ones too.
		internal static void Send(MonoBehaviour b, string message, params object[] arguments)
		{
			if (!methods.TryGetValue((b.GetType(), message), out MethodInfo method))
			{
				for (Type t = b.GetType(); method == null && t != null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == arguments.Length);
				}
				methods[(b.GetType(), message)] = method;
			}
			method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		}
	}
}
