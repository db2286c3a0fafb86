// Stand-in for the Unity engine's Application and PlayerPrefs on an Android phone. The player's
// files live in a sandbox folder: persistentDataPath lies four folders deep in it, as
// Android/data/<package>/files does on a phone, and PlayerPrefs are kept in a file there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// A transparent one-pixel PNG: there is no renderer to capture the screen.
		static readonly byte[] blankPng = Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");
		static string sandbox;

		// What the game asked for, for the host to read.
		public static int loadedLevel { get; internal set; }
		public static bool quitRequested { get; private set; }
		public static string openedURL { get; private set; }

		public static string persistentDataPath { get { return Path.Combine (sandbox, "Android", "data", "com.example.nailgame", "files"); } }

		internal static void Reset (string sandboxFolder)
		{
			sandbox = sandboxFolder;
			loadedLevel = 0;
			quitRequested = false;
			openedURL = null;
		}

		// The level loads when the frame ends.
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
		public static void Quit () { quitRequested = true; }
		public static void OpenURL (string url) { openedURL = url; }

		// As on a phone, the file name is taken under persistentDataPath.
		public static void CaptureScreenshot (string filename) { File.WriteAllBytes (persistentDataPath + filename, blankPng); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string file { get { return Path.Combine (Application.persistentDataPath, "playerprefs.txt"); } }

		static Dictionary<string, int> stored {
			get {
				return values ??= File.Exists (file)
					? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1]))
					: new Dictionary<string, int> ();
			}
		}

		public static bool HasKey (string key) { return stored.ContainsKey (key); }
		public static int GetInt (string key) { return stored.TryGetValue (key, out int v) ? v : 0; }
		public static void SetInt (string key, int value) { stored [key] = value; }
		public static void Save () { File.WriteAllLines (file, stored.Select (p => p.Key + "=" + p.Value)); }

		internal static void Reload () { values = null; }
	}
}
