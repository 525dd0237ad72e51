// The start: loads "mainmenu" and plays at 60 frames a second. Each argument is the player's
// input: a number plays that many seconds, a name presses that button (a public method of a
// component of the loaded level), drag:X,Y,DX,DY moves one touch for one frame.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static string shown;

	public static void Main(string[] args)
	{
		// Debug.Log goes to the player's log, as on a device.
		Console.SetError(new StreamWriter("player.log") { AutoFlush = true });
		Levels.Register();
		Application.LoadLevel("mainmenu");
		Host.Frame(0f);
		foreach (string step in args.Length > 0 ? args : new[] { "3", "PlayFunction", "30" })
		{
			if (float.TryParse(step, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			{
				Host.Play(seconds, () => Show(false));
				Show(true);
			}
			else if (step.StartsWith("drag:"))
			{
				float[] d = step.Substring(5).Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				Console.WriteLine("> " + step);
				Host.Frame(1f / 60f, new Touch { phase = TouchPhase.Moved, position = new Vector2(d[0], d[1]), deltaPosition = new Vector2(d[2], d[3]) });
				Show(true);
			}
			else
			{
				Press(step);
			}
		}
	}

	static void Press(string button)
	{
		Console.WriteLine("> " + button);
		foreach (MonoBehaviour b in Host.Live().SelectMany(o => o.GetComponents<MonoBehaviour>()))
		{
			MethodInfo method = b.GetType().GetMethod(button, Type.EmptyTypes);
			if (method != null)
			{
				// A tap takes a frame.
				method.Invoke(b, null);
				Host.Frame(1f / 60f);
				Show(true);
				return;
			}
		}
		Console.WriteLine("  no such button in this level");
	}

	// Prints what the player sees after each step, and whenever it changes.
	static void Show(bool always)
	{
		// A level just loaded has not run its first frame yet.
		if (Host.frameCount == Levels.builtAt)
		{
			return;
		}
		string now = "level \"" + Host.level + "\"; showing: " + string.Join(", ", Levels.Panels.Where(p => p.activeSelf).Select(p => p.GetComponent<Slider>() is Slider slider ? p.name + " " + slider.value : p.name));
		if (GUI.drawn.Count > 0)
		{
			now += "; drawn: " + string.Join(", ", GUI.drawn);
		}
		GameObject player = GameObject.Find("!!!FPS Player");
		if (player)
		{
			now += "; enemies: " + GameObject.FindGameObjectsWithTag("enemy").Length + "; view: " + player.transform.eulerAngles.x.ToString("0") + " " + player.transform.eulerAngles.y.ToString("0");
		}
		if (always || now != shown)
		{
			Console.WriteLine("[" + Time.time.ToString("0.00") + "s] " + now);
			shown = now;
		}
	}
}
