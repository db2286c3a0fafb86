/*
 * Tests the opening and menu components by building them in SceneTest's simulated engine, driving
 * frames, taps and the back key, and checking the loaded level, the Chartboost cache and show
 * lists and AppController's static flags. SceneTest restores those statics before each test, so
 * each test starts from the app's launch state.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class OpeningTests : SceneTest
{
	[Fact]
	public void SplashAndChangeLevelLoadTheirSceneOnceTheirTimeHasPassed ()
	{
		new GameObject ("splash").AddComponent<loadingtime> ();
		// 4.9 seconds must leave level 0 loaded and 0.2 more must load level 1, so the splash
		// delay lies between 4.9 and 5.1 seconds.
		Engine.Run (4.9f);
		Assert.Equal (0, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (1, Application.loadedLevel);

		// This starts from level 1, loaded above; the 0.9 and 1.1 second totals bracket the
		// one-second TimeDelay.
		changeLevel change = new GameObject ("change").AddComponent<changeLevel> ();
		change.sceneNum = 3;
		change.TimeDelay = 1;
		Engine.Run (0.9f);
		Assert.Equal (1, Application.loadedLevel);
		Engine.Run (0.2f);
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void PlayShowsAnAdFromTheSecondPlayOnAndWaitsForTheRateDialog ()
	{
		GameObject play = Make ("play");
		play.AddComponent<playbtn> ().isMainMenu = true;
		// The first play loads level 2 without an ad.
		Tap (play);
		Assert.Equal (2, Application.loadedLevel);
		Assert.Empty (Chartboost.shown);

		MakeCamera ();
		play = Make ("play");
		play.AddComponent<playbtn> ().isMainMenu = true;
		// While the rate dialog flag is set, a tap must leave the button alive; Unity's bool
		// conversion of a GameObject is false once it is destroyed.
		AppController.rateUSDialogueOn = true;
		Tap (play);
		Assert.True (play);
		AppController.rateUSDialogueOn = false;
		Tap (play);
		Assert.False (play);
		// Only the second play shows an ad, and only one Static ad.
		Assert.Equal (new [] { CBLocation.Static }, Chartboost.shown);
	}

	[Fact]
	public void SoundSwitchShowsAndFlipsIsSound ()
	{
		AppController.IsSound = false;
		GameObject sound = Make ("sound");
		sound.AddComponent<Soundon> ();
		// A frame with IsSound false hides the sprite before any tap.
		Engine.Frame ();
		Assert.False (sound.GetComponent<SpriteRenderer> ().enabled);
		Tap (sound);
		Assert.True (AppController.IsSound);
		Assert.True (sound.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void MusicSwitchStartsAtLoadAsIsMusicSaysAndFlips ()
	{
		GameObject music = Make ("music");
		AudioSource audio = music.AddComponent<AudioSource> ();
		music.AddComponent<musicon> ();
		Engine.Frame ();
		// IsMusic is true at launch, so the first frame starts the audio.
		Assert.True (audio.isPlaying);
		Tap (music);
		Assert.False (AppController.IsMusic);
		Assert.False (audio.isPlaying);
		Assert.False (music.GetComponent<SpriteRenderer> ().enabled);
	}

	[Fact]
	public void BackKeyAsksToRateThenQuitsAndLaterScenesGoToTheMenu ()
	{
		GameObject dialog = Make ("rate us");
		dialog.SetActive (false);
		new GameObject ("exit").AddComponent<exit> ().rateUsDialogue = dialog;
		// With no RateUs preference, Escape opens the dialog instead of quitting.
		Engine.Key (KeyCode.Escape);
		Assert.True (dialog.activeSelf && AppController.rateUSDialogueOn);
		Assert.False (Application.quitRequested);
		PlayerPrefs.SetInt ("RateUs", 1);
		Engine.Key (KeyCode.Escape);
		Assert.True (Application.quitRequested);

		// Level 1 and one MainMenu ad must follow from this Escape.
		new GameObject ("back").AddComponent<mainmenu> ();
		Engine.Key (KeyCode.Escape);
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (new [] { CBLocation.MainMenu }, Chartboost.shown);
	}

	[Fact]
	public void RateUsStoresTheRatingOpensTheStoreAndClosesTheDialog ()
	{
		GameObject dialog = Make ("rate us", 0, 0);
		// The rate button is a child of the dialog, two units below it.
		GameObject rate = Make ("rate", 0, -2, dialog);
		rate.AddComponent<RateUs> ().rateUsDialogue = dialog;
		AppController.rateUSDialogueOn = true;
		Tap (rate);
		Assert.Equal (1, PlayerPrefs.GetInt ("RateUs"));
		Assert.StartsWith ("market://details?id=", Application.openedURL);
		Assert.False (dialog.activeSelf || AppController.rateUSDialogueOn);
	}

	[Fact]
	public void QuitButtonQuitsOnASingleTapOnly ()
	{
		GameObject quit = Make ("quit");
		quit.AddComponent<AppQuit> ();
		Touch touch = Engine.TouchAt (quit.transform.position, TouchPhase.Began);
		// Two touches beginning in one frame must not count as a tap.
		Engine.Frame (touch, touch);
		Assert.False (Application.quitRequested);
		Tap (quit);
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void AdsAreCachedOnceAndShownWhereAsked ()
	{
		new GameObject ("cache").AddComponent<ChartBoostCall> ();
		new GameObject ("no ad").AddComponent<CallAdMobInter> ();
		Engine.Frame ();
		// The second ChartBoostCall must not add another cached ad.
		new GameObject ("cache again").AddComponent<ChartBoostCall> ();
		AppController.showCB = true;
		new GameObject ("ad").AddComponent<CallAdMobInter> ();
		GameObject end = new GameObject ("end");
		end.AddComponent<ChartBoostEnd> ().CallTypeName = ChartBoostEnd.CallType.Static;
		Engine.Frame ();
		// Turning the end object off and on gives the second Static show.
		end.SetActive (false);
		end.SetActive (true);
		Assert.Single (Chartboost.cached);
		Assert.Equal (new [] { CBLocation.GameLoopEnd, CBLocation.Static, CBLocation.Static }, Chartboost.shown);
	}

	[Fact]
	public void GameMusicLastsAcrossScenesOnceUntilAudioEndsIt ()
	{
		GameObject music = new GameObject ("music");
		AudioSource audio = music.AddComponent<AudioSource> ();
		music.AddComponent<SoundInit> ();
		Application.LoadLevel (2);
		Engine.Frame ();
		Assert.True (music && audio.isPlaying);
		// The music object survives the level load and is renamed.
		Assert.Equal ("GamePlayM", music.name);

		GameObject copy = new GameObject ("music");
		copy.AddComponent<AudioSource> ();
		copy.AddComponent<SoundInit> ();
		Engine.Frame ();
		// A second SoundInit is destroyed while the first object stays.
		Assert.False (copy);
		Assert.True (music);

		// Adding Audio destroys the music and clears AudioBegin.
		new GameObject ("menu").AddComponent<Audio> ();
		Engine.Frame ();
		Assert.False (music);
		Assert.False (SoundInit.AudioBegin);
	}
}
