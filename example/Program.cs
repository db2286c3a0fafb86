// The start: plays Unity's part for the opening of the game on the stand-in engine. It builds
// each scene's objects as the scene would, sets their public fields, taps and steps frames: the
// splash, the main menu (a tap on the sound switch, then on Play) and the hand choice (the second
// hand, then OK).
using System;
using System.IO;
using ChartboostSDK;
using UnityEngine;

static class Program
{
	static void Main ()
	{
		Engine.Reset (Path.Combine (Path.GetTempPath (), "nailsalon-sandbox"));

		// Scene 0, the splash.
		MakeCamera ();
		new GameObject ("loading").AddComponent<loadingtime> ();
		while (Application.loadedLevel == 0) {
			Engine.Frame ();
		}
		Console.WriteLine ("Scene " + Application.loadedLevel + " loaded after " + Time.time.ToString ("0.00") + " s of splash");

		// Scene 1, the main menu.
		MakeCamera ();
		new GameObject ("chartboost").AddComponent<ChartBoostCall> ();
		GameObject rateUs = Make ("rate us dialogue", 0, 0);
		rateUs.SetActive (false);
		new GameObject ("back key").AddComponent<exit> ().rateUsDialogue = rateUs;
		GameObject sound = Make ("sound", 3, 3);
		sound.AddComponent<Soundon> ();
		GameObject music = Make ("music", 4.5f, 3);
		music.AddComponent<AudioSource> ();
		music.AddComponent<musicon> ();
		GameObject play = Make ("play", 0, -1);
		play.AddComponent<playbtn> ().isMainMenu = true;
		Engine.Frame ();
		Console.WriteLine ("Main menu: IsSound " + AppController.IsSound + ", music playing " + music.GetComponent<AudioSource> ().isPlaying + ", ads cached at " + string.Join (", ", Chartboost.cached));
		Engine.Tap (sound.transform.position);
		Console.WriteLine ("Sound switch tapped: IsSound " + AppController.IsSound + ", icon shown " + sound.GetComponent<SpriteRenderer> ().enabled);
		Engine.Tap (play.transform.position);
		Console.WriteLine ("Play tapped: scene " + Application.loadedLevel + " loaded, ads shown: " + Chartboost.shown.Count);

		// Scene 2, the hand choice: three hand models and OK.
		MakeCamera ();
		GameObject[] models = { Make ("hand 1", -4, 0), Make ("hand 2", 0, 0), Make ("hand 3", 4, 0) };
		for (int i = 0; i < 3; i++) {
			GameObject mark = new GameObject ("picked");
			mark.transform.SetParent (models [i].transform);
			mark.SetActive (false);
			models [i].AddComponent<AudioSource> ();
			selectcharacter s = models [i].AddComponent<selectcharacter> ();
			s.handNumber = i + 1;
			s.model1 = models [0];
			s.model2 = models [1];
			s.model3 = models [2];
		}
		GameObject ok = Make ("ok", 0, -3);
		ok.AddComponent<okbtn> ();
		Engine.Tap (models [1].transform.position);
		Console.WriteLine ("Second hand tapped: handSelected " + AppController.handSelected + ", marked " + models [1].transform.GetChild (0).gameObject.activeSelf);
		Engine.Tap (ok.transform.position);
		Console.WriteLine ("OK tapped: scene " + Application.loadedLevel + " loaded");
	}

	static void MakeCamera ()
	{
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
	}

	// A sprite with a 2 x 2 box collider at a world point.
	static GameObject Make (string name, float x, float y)
	{
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<SpriteRenderer> ();
		g.AddComponent<BoxCollider2D> ().size = new Vector2 (2, 2);
		return g;
	}
}
