/*
 * Checks the hand-choosing flow and the buttons that move between scenes. Hand picks are stored
 * 1-based in AppController.handSelected, from a model's handNumber or a touch on the hand list.
 * Scene changes are read back from Application.loadedLevel, ad requests from AppController.showCB
 * and the Chartboost.shown record. SetSelections and AssertReset fill and then check the design
 * choices that leaving a round must restore.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class ChoosingTests : SceneTest
{
	[Fact]
	public void PickingAHandMarksItLocksTheModelsAndOkGoesOn ()
	{
		GameObject[] models = MakeAll ("model", 3);
		foreach (GameObject model in models) {
			new GameObject ("picked").transform.SetParent (model.transform);
			model.AddComponent<AudioSource> ();
			selectcharacter s = model.AddComponent<selectcharacter> ();
			// handNumber is 1-based, so tapping models[1] stores 2.
			s.handNumber = System.Array.IndexOf (models, model) + 1;
			(s.model1, s.model2, s.model3) = (models [0], models [1], models [2]);
			// Child 0 of each model is its picked marker, off until that model is chosen.
			model.transform.GetChild (0).gameObject.SetActive (false);
		}
		Tap (models [1]);
		Assert.Equal (2, AppController.handSelected);
		Assert.True (models [1].transform.GetChild (0).gameObject.activeSelf);
		Assert.True (models [1].GetComponent<AudioSource> ().isPlaying);
		// After a pick every model's collider is off, locking the choice.
		Assert.All (models, m => Assert.False (m.GetComponent<Collider2D> ().enabled));

		GameObject[] hands = MakeAll ("hand", 5, 3);
		new GameObject ("handselect").AddComponent<handselect> ().hands = hands;
		// A touch starting on hands[3] selects hand 4, again index plus one.
		Engine.Frame (Engine.TouchAt (hands [3].transform.position, TouchPhase.Began));
		Assert.Equal (4, AppController.handSelected);

		GameObject ok = Make ("ok", 0, -3);
		ok.AddComponent<okbtn> ();
		Tap (ok);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void TheChosenHandIsShown ()
	{
		AppController.handSelected = 3;
		GameObject[] hands = MakeAll ("hand", 5);
		GameObject[] fingers = MakeAll ("finger", 5, 2);
		foreach (GameObject g in hands) g.SetActive (false);
		foreach (GameObject g in fingers) g.SetActive (false);
		new GameObject ("hands").AddComponent<handactivation> ().hands = hands;
		new GameObject ("fingers").AddComponent<characterfingeractivation> ().fingers = fingers;
		Engine.Frame ();
		// handSelected 3 shows hands[2] and fingers[2], one index lower, and leaves the others
		// off.
		Assert.True (hands [2].activeSelf && fingers [2].activeSelf);
		Assert.False (hands [1].activeSelf || fingers [1].activeSelf);
	}

	static void Choose<T> (int level) where T : Component
	{
		MakeCamera ();
		GameObject button = Make ("button");
		button.AddComponent<T> ();
		// showCB is cleared first so each button is shown to set it itself.
		AppController.showCB = false;
		Tap (button);
		Assert.Equal (level, Application.loadedLevel);
		Assert.True (AppController.showCB);
	}

	[Fact]
	public void EachActivityLoadsItsSceneAndAsksItsAd ()
	{
		Choose<injuryselection> (4);
		Choose<spaselection> (5);
		Choose<designselection> (7);
		MakeCamera ();
		GameObject next = Make ("next");
		// nxtbtn takes its scene from its level field.
		next.AddComponent<nxtbtn> ().level = 6;
		Tap (next);
		Assert.Equal (6, Application.loadedLevel);
	}

	static void SetSelections ()
	{
		// Non-default values for every choice that AssertReset expects back at -1, 1 or false.
		AppController.gemstoneselected = AppController.stickerselected = AppController.fingerselected = 2;
		AppController.nailselected = 3;
		AppController.isColored = AppController.isSticker [9] = AppController.isTextured [0] = true;
	}

	static void AssertReset ()
	{
		Assert.Equal (-1, AppController.gemstoneselected);
		Assert.Equal (-1, AppController.stickerselected);
		Assert.Equal (-1, AppController.fingerselected);
		Assert.Equal (1, AppController.nailselected);
		Assert.False (AppController.isColored || AppController.isSticker [9] || AppController.isTextured [0]);
	}

	[Fact]
	public void LeavingARoundResetsTheSelectionsAndLoadsTheMenuOrTheHandChoice ()
	{
		GameObject home = Make ("home");
		home.AddComponent<NavToMainMenu> ();
		SetSelections ();
		AppController.isDialogue = true;
		Tap (home);
		// With a dialogue open the tap is only checked to leave the button in place; the reset is
		// checked after the second tap, with the dialogue gone.
		Assert.True (home);
		AppController.isDialogue = false;
		Tap (home);
		AssertReset ();
		Assert.Equal (1, Application.loadedLevel);

		MakeCamera ();
		GameObject again = Make ("again");
		again.AddComponent<playagainbtn> ();
		SetSelections ();
		Tap (again);
		AssertReset ();
		Assert.Equal (2, Application.loadedLevel);
		// Home asked for the main-menu ad and play-again for the end-of-round one, in that order.
		Assert.Equal (new [] { CBLocation.MainMenu, CBLocation.GameLoopEnd }, Chartboost.shown);
	}
}
