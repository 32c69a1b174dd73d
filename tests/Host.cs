using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Does the host's part on a new engine: builds objects, sets touches and runs frames.</summary>
public abstract class Host
{
	protected Host() { Engine.Reset(); }

	protected static GameObject Place(string name, float x, float y, string tag = "Untagged")
	{
		var placed = new GameObject(name) { tag = tag };
		placed.transform.position = new Vector3(x, y, 0);
		return placed;
	}

	/// <summary>An object with a one-unit collider box and the script.</summary>
	protected static T Place<T>(string name, float x, float y, string tag = "Untagged") where T : MonoBehaviour, new()
	{
		var placed = Place(name, x, y, tag);
		placed.AddComponent<Collider>();
		return placed.AddComponent<T>();
	}

	/// <summary>The player as a level holds it, with the objects its scripts look for.</summary>
	protected static PlayerController Player(float x, float y)
	{
		var player = Place("Player", x, y, "Player");
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		player.AddComponent<AudioSource>();
		var controller = player.AddComponent<PlayerController>();
		controller.PlayerRenderer = player.AddComponent<Renderer>();
		controller.Blood = Place("Blood", x, y);
		Place("Inverse", x, y);
		Place("Flame Enchant", x, y);
		return controller;
	}

	/// <summary>A GUITexture button, 100 pixels square.</summary>
	protected static GUITexture Button(string name, float x, float y)
	{
		var button = new GameObject(name).AddComponent<GUITexture>();
		button.pixelInset = new Rect(x, y, 100, 100);
		return button;
	}

	protected static void Hold(float x, float y, TouchPhase phase = TouchPhase.Stationary)
	{
		Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
	}

	/// <summary>A touch that begins and ends within one frame.</summary>
	protected static void Tap(float x, float y)
	{
		Hold(x, y, TouchPhase.Began);
		Engine.Frame(0.1f);
		Input.touches = new Touch[0];
	}

	protected static void Frames(float seconds, float step = 0.1f)
	{
		for (int frame = 0; frame < Math.Round(seconds / step); frame++)
			Engine.Frame(step);
	}

	protected static string Logged(Action run)
	{
		var console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { run(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}
}
