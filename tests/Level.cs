using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a level as the example builds it and plays it at 60 frames a second.
public abstract class Level
{
	protected static void Load(string name)
	{
		GUIGamePlay.restart = false;
		Time.timeScale = 1f;
		PlayerPrefs.SetInt("Pause", 0);
		Levels.Register();
		Application.LoadLevel(name);
		Host.Frame(0f);
		Host.said.Clear();
		Host.Play(0.05f);
	}

	protected static void Play(float seconds)
	{
		Host.Play(seconds);
	}

	// Plays until the condition holds; the seconds that took.
	protected static float Until(Func<bool> condition)
	{
		float start = Time.time;
		while (!condition())
		{
			Host.Frame(1f / 60f);
			Assert.True(Time.time - start < 60f, "it never happened");
		}
		return Time.time - start;
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static bool Showing(string panel)
	{
		return Levels.Panels.Single(p => p.name == panel).activeSelf;
	}

	protected static bool Said(string what)
	{
		return Host.said.Any(s => s.Contains(what));
	}

	protected static GUIGamePlay Overlay
	{
		get { return Find("GUI").GetComponent<GUIGamePlay>(); }
	}

	protected static int Count(string name)
	{
		return Host.Live().Count(o => o.name == name);
	}
}
