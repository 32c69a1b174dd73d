// Stand-in for the Unity engine (which cannot be had here): input, screen, time, GUI, saves, random
// numbers, levels and the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Stationary }

	public struct Touch
	{
		/// <summary>In screen pixels, y measured from the bottom.</summary>
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The touches are set by the host.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	public static class GUI
	{
		/// <summary>True when a touch that began this frame lies in the rect, whose y is measured from the top.</summary>
		public static bool Button(Rect position, string text) =>
			Input.touches.Any(t => t.phase == TouchPhase.Began && position.Contains(new Vector2(t.position.x, Screen.height - t.position.y)));

		public static bool Button(Rect position, Texture image, string text) => Button(position, text);
	}

	/// <summary>Held in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, float> saved = new Dictionary<string, float>();

		public static float GetFloat(string key) => saved.TryGetValue(key, out var value) ? value : 0;
		public static void SetFloat(string key, float value) { saved[key] = value; }
		public static void DeleteAll() { saved.Clear(); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		internal static string levelToLoad;

		/// <summary>Loads at the end of the frame: all but the objects kept by DontDestroyOnLoad leave.</summary>
		public static void LoadLevel(string name) { levelToLoad = name; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
