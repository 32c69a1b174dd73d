// The host's part, which the engine plays on a device: builds the objects a level holds, sets the
// touches, runs frames through the engine stand-in and prints what the scripts computed.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The GameObject constructor already adds the object to the engine's scene, so Find and the
	/// frame loop see it with no further step.
	/// </summary>
	static GameObject Place(string name, float x, float y)
	{
		var placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, 0);
		return placed;
	}

	static Touch Finger(float x, float y, TouchPhase phase) => new Touch { position = new Vector2(x, y), phase = phase };

	static void Main()
	{
		// The menu is built and run alone, because the level load it starts removes every object
		// not kept by DontDestroyOnLoad; the level's objects are built only after that frame.
		new GameObject("Menu").AddComponent<Menu>();
		// A touch that begins this frame at x 1700, near the bottom edge, picks new game. The loop
		// below runs only while "playground" is loaded, so if this tap loads nothing it runs zero
		// times.
		Input.touches = new[] { Finger(1700, 100, TouchPhase.Began) };
		Engine.Frame(0.02f);
		Console.WriteLine("Menu, new game: loaded " + Application.loadedLevelName);

		var camera = Place("Main Camera", 0, 1);
		var player = Place("Player", 0, 1);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Collider>();
		player.AddComponent<AudioSource>();
		var controller = player.AddComponent<PlayerController>();
		controller.PlayerRenderer = player.AddComponent<Renderer>();
		controller.Blood = Place("Blood", 0, 1);
		player.AddComponent<CameraFollow>().deadZone = 2;
		Place("Inverse", 0, 1);
		Place("Flame Enchant", 0, 1);
		var score = Place("Score", 0, 0);
		score.AddComponent<GUIText>();
		score.AddComponent<AudioSource>();
		score.AddComponent<Score>();
		// A 60-unit ground centred at x 20 spans -10 to 50, so there is ground under the player
		// all the way from the start to the exit at x 12.
		var terrain = Place("Ground", 20, 0);
		terrain.tag = "terrain";
		terrain.AddComponent<Collider>().size = new Vector3(60, 1, 1);
		var coin = Place("Coin", 3, 1);
		coin.AddComponent<Collider>();
		coin.AddComponent<Coin>();
		var exit = Place("Exit", 12, 1);
		exit.AddComponent<Collider>().size = new Vector3(1, 20, 1);
		var levelExit = exit.AddComponent<LevelExit>();
		levelExit.levelNumber = 2;
		levelExit.nextLevel = "Level 2";

		// Holds the steer-right zone; once the coin is taken, a second finger taps the jump zone.
		bool jumped = false;
		// 200 frames of 0.02 s cap the run at 4 seconds; it ends sooner once the exit loads the
		// next level.
		for (int frame = 0; frame < 200 && Application.loadedLevelName == "playground"; frame++)
		{
			// The coin leaves the scene when taken, so from then on Find returns null; jumped
			// limits this to a single jump.
			bool jump = !jumped && GameObject.Find("Coin") == null;
			Input.touches = jump
				? new[] { Finger(500, 100, TouchPhase.Stationary), Finger(1500, 100, TouchPhase.Began) }
				: new[] { Finger(500, 100, TouchPhase.Stationary) };
			Engine.Frame(0.02f);
			if (jump)
			{
				jumped = true;
				Console.WriteLine("Jumped at x " + player.transform.position.x.ToString("0.00") + ": velocity y " + player.GetComponent<Rigidbody>().velocity.y);
			}
		}
		Console.WriteLine("Score label:" + score.GetComponent<GUIText>().text);
		Console.WriteLine("Player x " + player.transform.position.x.ToString("0.00") + ", camera x " + camera.transform.position.x.ToString("0.00"));
		Console.WriteLine("Saved level " + PlayerPrefs.GetFloat("savedLevel") + ", loaded " + Application.loadedLevelName);
	}
}
