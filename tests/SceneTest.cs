using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays Unity's part for a test: a new run, with the game's static state as the app starts, a
// sandbox of its own and a camera; then builds objects, taps and drags.
public abstract class SceneTest : IDisposable
{
	static readonly (FieldInfo field, object value)[] initial = typeof (AppController).Assembly.GetTypes ()
		.Where (t => !t.ContainsGenericParameters)
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly).Select (f => (f, f.GetValue (null))).ToArray ();
	readonly string sandbox = Path.Combine (Path.GetTempPath (), "nailsalon-test-" + Guid.NewGuid ());

	protected SceneTest ()
	{
		foreach (var (field, value) in initial) {
			field.SetValue (null, value is Array a ? a.Clone () : value);
		}
		Engine.Reset (sandbox);
		MakeCamera ();
	}

	public void Dispose () { Directory.Delete (sandbox, true); }

	protected static void MakeCamera () { new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10); }

	// An object with a sprite and a 1 x 1 box collider at a world point.
	protected static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y);
		g.transform.SetParent (parent?.transform);
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<BoxCollider2D> ();
		return g;
	}

	protected static GameObject[] MakeAll (string name, int count, float y = 0, GameObject parent = null)
	{
		return Enumerable.Range (0, count).Select (i => Make (name + i, i * 1.5f - 6, y, parent)).ToArray ();
	}

	protected static void Tap (GameObject g) { Engine.Tap (g.transform.position); }

	// A finger put down on a world point, moved to another and held there for the frames given,
	// then lifted there.
	protected static void Drag (Vector3 from, Vector3 to, int frames)
	{
		Engine.Frame (Engine.TouchAt (from, TouchPhase.Began));
		for (int i = 0; i < frames; i++) {
			Engine.Frame (Engine.TouchAt (to, TouchPhase.Moved));
		}
		Engine.Frame (Engine.TouchAt (to, TouchPhase.Ended));
	}
}
