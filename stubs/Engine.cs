// Stand-in for what the Unity player does around the scripts: the frame loop (waking, Start,
// Update, coroutines, OnGUI), scene loads and input. Engine is the host's handle on it, for the
// example and the tests, which build each scene's objects as a scene would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ChartboostSDK;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static int frameCount;
		internal static int levelToLoad = -1;

		// A new run: no objects, time 0, a 1280 x 720 screen, nothing recorded; the player's files
		// (PlayerPrefs, pictures) are kept in the sandbox folder.
		public static void Reset (string sandbox)
		{
			objects.Clear ();
			coroutines.Clear ();
			frameCount = 0;
			levelToLoad = -1;
			Time.Reset ();
			Input.Set (new Touch [0], null);
			Screen.SetResolution (1280, 720, true);
			Application.Reset (sandbox);
			PlayerPrefs.Reload ();
			GUI.buttons.Clear ();
			AndroidJavaObject.calls.Clear ();
			Chartboost.cached.Clear ();
			Chartboost.shown.Clear ();
			Directory.CreateDirectory (Application.persistentDataPath);
		}

		// One frame with the given touches (screen points) on the screen.
		public static void Frame (params Touch[] touches) { Frame (touches, null); }

		// One frame with the key pressed.
		public static void Key (KeyCode key) { Frame (new Touch [0], key); }

		// Frames with no input until that much game time has passed.
		public static void Run (float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end;) {
				Frame ();
			}
		}

		// A touch at a world point, in screen pixels through Camera.main.
		public static Touch TouchAt (Vector3 world, TouchPhase phase)
		{
			Vector3 s = Camera.main.WorldToScreenPoint (world);
			return new Touch { position = new Vector2 (s.x, s.y), phase = phase };
		}

		// A finger put down on a world point, then lifted, over two frames.
		public static void Tap (Vector3 world)
		{
			Touch t = TouchAt (world, TouchPhase.Began);
			Frame (t);
			t.phase = TouchPhase.Ended;
			Frame (t);
		}

		static void Frame (Touch[] touches, KeyCode? key)
		{
			frameCount++;
			Time.Advance ();
			Input.Set (touches, key);
			foreach (GameObject g in objects.ToList ()) {
				if (g.activeInHierarchy) {
					Wake (g, false);
				}
			}
			List<MonoBehaviour> behaviours = objects.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in behaviours) {
				if (b.alive && !b.started) {
					b.started = true;
					b.Call ("Start");
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (b.alive && b.started) {
					b.Call ("Update");
				}
			}
			foreach (Coroutine co in coroutines.Where (c => c.due).ToList ()) {
				co.Resume ();
			}
			GUI.buttons.Clear ();
			foreach (MonoBehaviour b in behaviours) {
				if (b.alive && b.started) {
					b.Call ("OnGUI");
				}
			}
			if (levelToLoad >= 0) {
				// Scenes are not written: every object not kept ends, and the host builds the next scene.
				Application.loadedLevel = levelToLoad;
				levelToLoad = -1;
				foreach (GameObject g in objects.ToList ()) {
					if (!g.transform.root.gameObject.kept) {
						g.Kill ();
					}
				}
			}
		}

		// Awake (the first time) then OnEnable for the object's components, and, when it is being
		// activated, for its active children's.
		internal static void Wake (GameObject g, bool activating)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ()) {
				if (!b.awoken) {
					b.awoken = true;
					b.Call ("Awake");
				} else if (!activating) {
					continue;
				}
				if (b.alive) {
					b.Call ("OnEnable");
				}
			}
			if (activating) {
				foreach (Transform child in g.transform.children.ToList ()) {
					if (child.gameObject.activeInHierarchy) {
						Wake (child.gameObject, true);
					}
				}
			}
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public TouchPhase phase;
	}

	// On a phone the first touch also drives Unity's mouse emulation.
	public static class Input
	{
		static Touch[] current = new Touch [0];
		static KeyCode? pressed;
		static Vector3 mouse;

		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone (); } }
		public static Touch GetTouch (int index) { return current [index]; }
		public static Vector3 mousePosition { get { return mouse; } }
		public static bool GetMouseButton (int button) { return button == 0 && current.Length > 0 && current [0].phase != TouchPhase.Ended && current [0].phase != TouchPhase.Canceled; }
		public static bool GetKey (KeyCode key) { return pressed == key; }
		public static bool GetKeyDown (KeyCode key) { return pressed == key; }

		internal static void Set (Touch[] touches, KeyCode? key)
		{
			current = touches.Select (t => { t.deltaTime = t.deltaTime == 0 ? Time.deltaTime : t.deltaTime; return t; }).ToArray ();
			pressed = key;
			if (current.Length > 0) {
				mouse = current [0].position;
			}
		}
	}

	public static class Time
	{
		static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; private set; }
		public static float fixedDeltaTime { get { return 0.02f; } }

		internal static void Reset () { now = 0; deltaTime = 0; }

		internal static void Advance ()
		{
			deltaTime = 0.02f;
			now += deltaTime;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}
}
