// Stand-in for the Unity engine's static services: GUI (recording what is drawn, and taking the
// host's click), screen, input, scene loading, PlayerPrefs (kept in a text file), random numbers,
// time and the log. Only the members the game's scripts and the example use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static Color backgroundColor;
		/// <summary>What the last frame drew: kind, rect, and text or texture name.</summary>
		public static readonly List<(string kind, Rect rect, string text)> Drawn = new List<(string, Rect, string)>();

		public static void Box(Rect position, string text) => Drawn.Add(("box", position, text));
		public static void Label(Rect position, string text) => Drawn.Add(("label", position, text));
		public static void Label(Rect position, Texture image) => Label(position, Name(image));
		public static bool Button(Rect position, Texture image) => Button(position, Name(image));

		/// <summary>True when the host's click of this frame lies in the rect; the first such button takes it.</summary>
		public static bool Button(Rect position, string text)
		{
			Drawn.Add(("button", position, text));
			if (Engine.Click is Vector2 click && position.Contains(click))
			{
				Engine.Click = null;
				return true;
			}
			return false;
		}

		static string Name(Texture image) => image == null ? "" : image.name;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Engine.Key == key;
		/// <summary>Button 0 is the screen: held by the host, or touched by its click.</summary>
		public static bool GetMouseButton(int button) => button == 0 && (Engine.Held || Engine.Click != null);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pending = name;
		public static void Quit() => Engine.HasQuit = true;
	}

	public static class PlayerPrefs
	{
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> ints;

		static Dictionary<string, int> Ints => ints ??= File.Exists(file)
			? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		/// <summary>0 for a key never saved.</summary>
		public static int GetInt(string key) => Ints.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Ints[key] = value;
			File.WriteAllLines(file, Ints.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static int seed { set => generator = new System.Random(value); }
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1f;
	}

	public static class Debug
	{
		public static void LogError(object message) => Engine.Output("error: " + message);
	}
}
