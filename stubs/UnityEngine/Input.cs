// Stand-in for the Unity engine: input, time, screen and application, set by the host that plays the engine's part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum TouchPhase { Began }

	public enum KeyCode { RightArrow, LeftArrow }

	public struct Touch
	{
		public TouchPhase phase;
		/// <summary>In pixels, y up from the bottom of the screen.</summary>
		public Vector2 position;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		/// <summary>In pixels, y up from the bottom of the screen.</summary>
		public static Vector3 mousePosition;
		public static readonly bool[] mouseButtons = new bool[3];
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button) => mouseButtons[button];

		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public static class Time
	{
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "partidas");
		public static bool quitRequested;
		/// <summary>Each address opened, in order.</summary>
		public static readonly List<string> openedURLs = new List<string>();

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => PlayerLoop.pendingLevel = index;

		public static void Quit() => quitRequested = true;

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
			openedURLs.Add(url);
		}
	}
}
