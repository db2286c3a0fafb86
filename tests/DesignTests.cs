/*
 * Checks the nail design scene through its components: pickers that open item lists, the
 * ItemButtonScroller list, the painter that writes into a finger's texture, and the buttons that
 * switch between hand, finger and end views. Most state passes through AppController statics:
 * btnchk names the open list, isscroller marks a picker as open and blocks other taps,
 * fingerselected and the item indices record choices, and fingertexture holds each finger's paint.
 * List items are hit by screen taps (TapItem, TapScreen), scene objects by world-space Tap and
 * Drag. Sprite names are checked because Resources.Load names each placeholder after its path.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Nail design (scene 7).
public class DesignTests : SceneTest
{
	// A picker button with its highlight (child 0) off.
	static GameObject Picker (string name, float x)
	{
		GameObject g = Make (name, x, -3);
		new GameObject ("highlight").transform.SetParent (g.transform);
		g.transform.GetChild (0).gameObject.SetActive (false);
		return g;
	}

	/// <summary>
	/// Reads the highlight child's own active flag.
	/// </summary>
	static bool Lit (GameObject picker) { return picker.transform.GetChild (0).gameObject.activeSelf; }

	[Fact]
	public void OpeningAPickerMovesTheHighlightAndHoldsThePickersUntilItCloses ()
	{
		// scrollernumber is 6 plus the index, so pickers 0 to 6 open lists 6 to 12.
		GameObject[] pickers = Enumerable.Range (0, 7).Select (i => Picker ("picker" + i, i - 6)).ToArray ();
		foreach (GameObject p in pickers) {
			secondscrolloractivation s = p.AddComponent<secondscrolloractivation> ();
			(s.scrollers, s.scrollernumber) = (pickers, 6 + System.Array.IndexOf (pickers, p));
		}
		handhandler h = new GameObject ("hand").AddComponent<handhandler> ();
		(h.scrollers, h.stickers, h.textures, h.transparenttexture) = (pickers, new GameObject [0], new GameObject [0], new GameObject [0]);
		Tap (pickers [3]);
		// Tapping pickers[3] sets btnchk to its number, 6 + 3 = 9.
		Assert.Equal (9, AppController.btnchk);
		Assert.True (AppController.isscroller && Lit (pickers [3]));
		Assert.All (pickers.Where (p => p != pickers [3]), p => Assert.False (Lit (p)));
		Assert.All (pickers, p => Assert.False (p.GetComponent<Collider2D> ().enabled));
		AppController.isscroller = false;
		// Once isscroller is cleared, a single frame turns all seven colliders back on.
		Engine.Frame ();
		Assert.All (pickers, p => Assert.True (p.GetComponent<Collider2D> ().enabled));

		GameObject[] buttons = { Picker ("gems", 3), Picker ("flowers", 4.5f), Picker ("bows", 6) };
		foreach (GameObject b in buttons) {
			scrolleractivation s = b.AddComponent<scrolleractivation> ();
			(s.scroller1, s.scroller2, s.scroller3, s.number) = (buttons [0], buttons [1], buttons [2], 5 + System.Array.IndexOf (buttons, b));
		}
		buttons [0].transform.GetChild (0).gameObject.SetActive (true);
		// Gems starts lit; tapping flowers (number 5 + 1 = 6) moves the highlight to it and opens
		// list 6.
		Tap (buttons [1]);
		Assert.Equal (6, AppController.btnchk);
		Assert.True (Lit (buttons [1]) && !Lit (buttons [0]) && AppController.isscroller);
		Assert.All (buttons, b => Assert.False (b.GetComponent<Collider2D> ().enabled));
	}

	// A list of 100 x 100 items in a 300 x 400 window at (100, 100) on the screen.
	static ItemButtonScroller List (int items, GameObject listener, bool lockable = false)
	{
		ItemButtonScroller list = new GameObject ("list").AddComponent<ItemButtonScroller> ();
		// One custom style per item, each with a 100 x 100 background, so the list has as many
		// items as styles.
		list.optionsSkin = new GUISkin { customStyles = Enumerable.Range (0, items).Select (i => new GUIStyle { normal = { background = new Texture2D (100, 100) } }).ToArray () };
		(list.rowSelectedStyle, list.listener, list.isItemsLock) = (new GUIStyle (), listener, lockable);
		(list.windowPosition, list.windowSize) = (new Vector2 (100, 100), new Vector2 (300, 400));
		// One frame draws the list, so GUI.buttons holds its items before a test taps them.
		Engine.Frame ();
		return list;
	}

	/// <summary>
	/// How far the first button has moved up from y 100, the window's top edge.
	/// </summary>
	static float ScrollY () { return 100 - GUI.buttons [0].rect.y; }

	// A tap on the item at that column and row of the list.
	static void TapItem (int col, int row) { TapScreen (AppController.getMWidth (150 + col * 100), Screen.height - AppController.getMHeight (150 + row * 100)); }

	static GameObject Items (GameObject painter = null)
	{
		GameObject items = new GameObject ("items");
		items.AddComponent<itemselection> ().painter = painter;
		return items;
	}

	[Fact]
	public void TheListHandsOnTheItemTappedScrollsOnADragAndCoastsToAStopOverInertiaDuration ()
	{
		(AppController.btnchk, AppController.fingerselected) = (5, 1);
		ItemButtonScroller list = List (30, Items ());
		// Item (0, 2) is hit at window point (150, 350); with one item a row that is item 2,
		// stored as the gem choice because btnchk is 5.
		TapItem (0, 2);
		Assert.Equal (2, AppController.gemstoneselected);
		// All 30 items are drawn as GUI buttons, not only the four rows the window shows.
		Assert.Equal (30, GUI.buttons.Count);
		list.inertiaDuration = 0.5f;
		Touch touch = new Touch { position = new Vector2 (250, 400) };
		Engine.Frame (touch);
		touch.phase = TouchPhase.Moved;
		touch.deltaPosition = new Vector2 (0, 75);
		Engine.Frame (touch);
		touch.deltaPosition = new Vector2 (0, 20);
		Engine.Frame (touch);
		touch.phase = TouchPhase.Ended;
		Engine.Frame (touch);
		float released = ScrollY ();
		// 95 is the two moved deltas, 75 + 20, so while held the list follows the finger one to
		// one.
		Assert.Equal (95, released, 3);
		Engine.Run (1);
		// Band 2 on release: 30 px a frame, slowing to 0 over 0.5 s.
		Assert.InRange (ScrollY () - released, 350, 370);
	}

	/// <summary>
	/// Buttons drawn with customStyles[9] are counted as padlocks.
	/// </summary>
	static Rect[] Padlocks (ItemButtonScroller list) { return GUI.buttons.Where (b => b.style == list.optionsSkin.customStyles [9]).Select (b => b.rect).ToArray (); }

	[Fact]
	public void LockedItemsShowAPadlockAndTheGamesStillNeededUntilPlayedOrBought ()
	{
		Screen.SetResolution (1280, 960, true);
		(AppController.btnchk, AppController.fingerselected) = (8, 1);
		ItemButtonScroller list = List (10, Items (), true);
		list.parallelItems = 3;
		GameObject dialogue = Make ("dialogue", 0, 0);
		GameObject close = Make ("close", 0, -1, dialogue);
		dialogue.SetActive (false);
		purchasedialogue p = new GameObject ("purchase").AddComponent<purchasedialogue> ();
		(p.dialogue, p.closebtn, p.toPlayText) = (dialogue, close, dialogue.AddComponent<TextMesh> ());
		Engine.Frame ();
		Rect[] locks = Padlocks (list);
		// On this 1280 x 960 screen four padlocks are drawn, each 80 wide and 160 high.
		Assert.Equal (4, locks.Length);
		Assert.Equal (80, locks [0].width, 3);
		Assert.Equal (160, locks [0].height, 3);

		// With three items a row, (0, 2) is item 2 * 3 + 0 = 6; it is locked, so nothing is chosen
		// and the purchase dialogue asks for 1 more game.
		TapItem (0, 2);
		Assert.Equal (-1, AppController.stickerselected);
		Assert.True (dialogue.activeSelf && AppController.isDialogue);
		Assert.Contains ("Play 1 more games", p.toPlayText.text);
		// While the dialogue is open even item 0 is not chosen.
		TapItem (0, 0);
		Assert.Equal (-1, AppController.stickerselected);
		Tap (close);
		// Close hides the dialogue and clears both dialogue flags.
		Assert.False (dialogue.activeSelf || AppController.isDialogue || AppController.showPurchaseDialogue);

		AppController.gamePlayed = 1;
		TapItem (0, 2);
		Assert.Equal (6, AppController.stickerselected);
		// One game played unlocks item 6 and leaves a single padlock.
		Assert.Single (Padlocks (list));
		AppController.isPurchased = 1;
		TapItem (2, 2);
		// A purchase unlocks the rest: (2, 2) is item 2 * 3 + 2 = 8, and no padlock is left.
		Assert.Equal (8, AppController.stickerselected);
		Assert.Empty (Padlocks (list));
	}

	// A nail's painter over the first finger's paint, 40 x 40 and clear, as fingerhandler makes it:
	// a one-pixel brush for colours, a 3 x 3 one for the green pattern.
	static GameObject Painter (int screenHeight, AppearDisappearSpirite.ACTION action = AppearDisappearSpirite.ACTION.APPEAR, AppearDisappearSpirite.WORK_ON workOn = AppearDisappearSpirite.WORK_ON.CLICK)
	{
		Screen.SetResolution (1280, screenHeight, true);
		(AppController.fingerselected, AppController.btnchk) = (1, 10);
		GameObject nail = Make ("nail");
		nail.AddComponent<AudioSource> ();
		nail.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (40, 40), new Rect (0, 0, 40, 40), new Vector2 (0.5f, 0.5f));
		fingerhandler f = new GameObject ("finger").AddComponent<fingerhandler> ();
		(f.nailPolish, f.spritechanger, f.transparentsprite, f.scrollers) = (nail, new GameObject ("sticker"), new GameObject ("texture"), new GameObject [0]);
		AppearDisappearSpirite painter = nail.AddComponent<AppearDisappearSpirite> ();
		(painter.action, painter.workOn, painter.nailColors) = (action, workOn, new [] { new Color (1, 0, 0), new Color (0, 0, 1) });
		(painter.dummyTexture1, painter.dummyTexture2, painter.textureArray) = (new Texture2D (1, 1), new Texture2D (3, 3), new [] { new Texture2D (40, 40) });
		// 1600 = 40 * 40 green pixels fill the pattern texture.
		painter.textureArray [0].SetPixels (Enumerable.Repeat (new Color (0, 1, 0), 1600).ToArray ());
		// The tests read this painter's paint from fingertexture[0], one below fingerselected 1.
		Engine.Frame ();
		return nail;
	}

	static void TapScreen (float x, float y)
	{
		// A tap is a touch down on one frame and the same touch ended on the next.
		Touch touch = new Touch { position = new Vector2 (x, y) };
		Engine.Frame (touch);
		touch.phase = TouchPhase.Ended;
		Engine.Frame (touch);
	}

	[Fact]
	public void PaintAndErasingLandUnderTheFingerOnAnyScreenUpToTheFirstRowAndColumn ()
	{
		Painter (960);
		Painter (960, AppearDisappearSpirite.ACTION.DISAPPEAR, AppearDisappearSpirite.WORK_ON.DRAG);
		AppController.isColored = true;
		Texture2D paint = AppController.fingertexture [0];
		// The test takes the nail as centred at (640, 480) on the 1280 x 960 screen, so left and
		// bottom are its lower-left corner in screen pixels.
		float left = 640 - AppController.getMWidth (40) / 2, bottom = 480 - AppController.getMHeight (40) / 2;
		Vector3 spot = new Vector3 (left + 9.5f, bottom + AppController.getMHeight (9.5f));
		TapScreen (spot.x, spot.y);
		// 9.5 in from that corner lands on pixel (10, 10); the one-pixel colour brush leaves (10,
		// 13) clear.
		Assert.Equal (1, paint.GetPixel (10, 10).a);
		Assert.Equal (0, paint.GetPixel (10, 13).a);
		TapScreen (left, bottom);
		// The exact corner paints pixel (0, 0), the first row and column.
		Assert.Equal (1, paint.GetPixel (0, 0).a);
		Drag (Camera.main.ScreenToWorldPoint (spot), Camera.main.ScreenToWorldPoint (spot), 1);
		// A one-frame drag on the same spot lets the eraser clear (10, 10) again.
		Assert.Equal (0, paint.GetPixel (10, 10).a);
	}

	[Fact]
	public void PaintingFollowsTheColourOrPatternPickedOnATapOrADrag ()
	{
		GameObject nail = Painter (720);
		GameObject eraser = Painter (720, AppearDisappearSpirite.ACTION.DISAPPEAR, AppearDisappearSpirite.WORK_ON.DRAG);
		Texture2D paint = AppController.fingertexture [0];
		ItemButtonScroller list = List (3, Items (nail));
		TapScreen (640, 360);
		// Before any item is picked a tap paints nothing.
		Assert.Equal (0, paint.GetPixel (20, 20).a);
		TapItem (0, 1);
		Assert.True (AppController.isColored);
		TapScreen (640, 360);
		// Item 1 picks the second colour, blue: (20, 20), the texture's centre under (640, 360),
		// gets r 0 and b 1.
		Assert.Equal ((0f, 1f), (paint.GetPixel (20, 20).r, paint.GetPixel (20, 20).b));
		AppController.btnchk = 9;
		TapItem (0, 0);
		TapScreen (650, 370);
		// With btnchk 9, item 0 is the green pattern; a tap 10 px right and up paints (30, 30)
		// green, and the 3 x 3 brush also covers (29, 29).
		Assert.Equal ((1f, 1f), (paint.GetPixel (30, 30).g, paint.GetPixel (29, 29).a));
		Drag (Camera.main.ScreenToWorldPoint (new Vector3 (640, 360)), Camera.main.ScreenToWorldPoint (new Vector3 (640, 360)), 1);
		Assert.Equal (0, paint.GetPixel (20, 20).a);
		// The eraser's drag over the centre clears it and plays the eraser's sound.
		Assert.True (eraser.GetComponent<AudioSource> ().isPlaying);
	}

	[Fact]
	public void ANailShapeTurnsTheHandsNailsAndShowsOnlyItsNailAndBackground ()
	{
		GameObject hand = new GameObject ("hand");
		nailspritechange n = hand.AddComponent<nailspritechange> ();
		(n.nails, n.path) = (MakeAll ("hand nail", 10, 3), "nails/");
		GameObject[] nails = MakeAll ("nail", 5, 1), bgs = MakeAll ("bg", 5, 2);
		new GameObject ("nails").AddComponent<nailactivation> ().nails = nails;
		new GameObject ("bgs").AddComponent<bgactivation> ().bg = bgs;
		GameObject shape = Make ("shape", 0, -3);
		nailselection s = shape.AddComponent<nailselection> ();
		(s.nailnubmer, s.nailbg, s.layer, s.hands) = (3, Make ("picker", 4, -3), -1, new [] { hand });
		AppController.isscroller = true;
		Engine.Frame ();
		// Before a shape is tapped, hand nail 4 shows shape 1: nails/ + 1 + / + 4.
		Assert.Equal ("nails/1/4", n.nails [4].GetComponent<SpriteRenderer> ().sprite.name);
		// Tapping shape 3 stores it, closes the picker, reloads each hand nail as nails/3/<index>,
		// and leaves only nails[2] and bgs[2], index 3 - 1, shown.
		Tap (shape);
		Assert.Equal (3, AppController.nailselected);
		Assert.False (AppController.isscroller || s.nailbg.activeSelf);
		Assert.Equal ("nails/3/4", n.nails [4].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (new [] { false, false, true, false, false }, nails.Select (g => g.activeSelf));
		Assert.Equal (new [] { false, false, true, false, false }, bgs.Select (g => g.activeSelf));
	}

	[Fact]
	public void AFingerTappedShowsItsCloseUpWithItsPaintStickerAndTexture ()
	{
		(AppController.isSticker [1], AppController.paths [1]) = (true, "Scene 9 design2/bows/b2");
		GameObject design = new GameObject ("design"), tapHere = new GameObject ("tap here"), end = new GameObject ("end");
		GameObject view = new GameObject ("finger view");
		view.SetActive (false);
		fingerhandler f = view.AddComponent<fingerhandler> ();
		(f.nailPolish, f.spritechanger, f.transparentsprite, f.scrollers) = (Make ("polish", 0, 0, view), Make ("sticker", 0, 0, view), Make ("texture", 0, 0, view), new GameObject [0]);
		f.nailPolish.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (40, 40), new Rect (0, 0, 40, 40), new Vector2 (0.5f, 0.5f));
		GameObject finger = Make ("finger 2", 2, 0, design);
		singlefingreactivation s = finger.AddComponent<singlefingreactivation> ();
		(s.number, s.layer, s.design, s.tapHere, s.singlefingre, s.endscene) = (2, -1, design, tapHere, view, end);
		AppController.isscroller = true;
		Tap (finger);
		// While a picker is open the finger tap is ignored and fingerselected stays -1.
		Assert.Equal (-1, AppController.fingerselected);
		AppController.isscroller = false;
		Tap (finger);
		// Once closed, the tap selects finger 2 and fills the close-up from index 1: the sticker
		// named by paths[1] and the paint fingertexture[1].
		Assert.Equal (2, AppController.fingerselected);
		Assert.False (design.activeSelf || tapHere.activeSelf || end.activeSelf || f.transparentsprite.activeSelf);
		Assert.True (view.activeSelf && f.spritechanger.activeSelf);
		Assert.Equal ("Scene 9 design2/bows/b2", f.spritechanger.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Same (AppController.fingertexture [1], f.nailPolish.GetComponent<SpriteRenderer> ().sprite.texture);
	}

	[Fact]
	public void ADecorationPickedIsStoredOnTheFingerAndShownThereAndOnTheHand ()
	{
		(AppController.fingerselected, AppController.btnchk, AppController.isscroller) = (-1, 7, true);
		GameObject hand = new GameObject ("hand");
		handhandler h = hand.AddComponent<handhandler> ();
		(h.stickers, h.textures, h.transparenttexture, h.scrollers) = (MakeAll ("sticker", 2), MakeAll ("paint", 2), MakeAll ("texture", 2), new GameObject [0]);
		h.textureSprite = Sprite.Create (new Texture2D (40, 40), new Rect (0, 0, 40, 40), new Vector2 (0.5f, 0.5f));
		handdesign d = new GameObject ("finger 2").AddComponent<handdesign> ();
		(d.number, d.childfinger, d.transparenttexture) = (2, Make ("decoration"), Make ("transparent"));
		ItemButtonScroller list = List (7, Items ());
		list.parallelItems = 3;
		TapItem (2, 0);
		// With no finger chosen, picking item 2 only closes the list; no sticker is stored.
		Assert.False (AppController.isscroller || AppController.isSticker.Any (s => s));
		(AppController.fingerselected, AppController.isscroller) = (2, true);
		TapItem (1, 2);
		// (1, 2) is item 7, past the seven items 0 to 6, so the tap does nothing and the list
		// stays open.
		Assert.True (AppController.isscroller);
		TapItem (0, 1);
		Engine.Frame ();
		// (0, 1) is item 3: bowselected becomes 3 and finger 2's decoration shows bows/b3.
		Assert.Equal (3, AppController.bowselected);
		Assert.False (AppController.isscroller);
		Assert.Equal ("Scene 9 design2/bows/b3", d.childfinger.GetComponent<SpriteRenderer> ().sprite.name);
		AppController.btnchk = 11;
		TapItem (1, 0);
		Engine.Frame ();
		// With btnchk 11, item 1 is transparent texture t1.
		Assert.Equal ("Scene 9 design2/transparenttextures/t1", d.transparenttexture.GetComponent<SpriteRenderer> ().sprite.name);
		AppController.fingertexture [1] = new Texture2D (40, 40);
		// Switching the hand off and on makes it rebuild finger 2's slot, index 1, from the stored
		// choices and the new texture; finger 1's sticker stays empty.
		hand.SetActive (false);
		hand.SetActive (true);
		Assert.Equal ("Scene 9 design2/bows/b3", h.stickers [1].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal ("Scene 9 design2/transparenttextures/t1", h.transparenttexture [1].GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Same (AppController.fingertexture [1], h.textures [1].GetComponent<SpriteRenderer> ().sprite.texture);
		Assert.Null (h.stickers [0].GetComponent<SpriteRenderer> ().sprite);
	}

	[Fact]
	public void BackLeavesTheNailForTheHandViewUnlessAPickerIsOpen ()
	{
		GameObject[] nails = MakeAll ("nail", 5, 2);
		GameObject hand = new GameObject ("hand"), view = new GameObject ("finger view"), end = new GameObject ("end");
		hand.SetActive (false);
		end.SetActive (false);
		GameObject back = Make ("back");
		backbtn b = back.AddComponent<backbtn> ();
		(b.nails, b.active, b.deactive, b.endscene) = (nails, hand, view, end);
		(AppController.nailselected, AppController.isColored, AppController.isscroller) = (2, true, true);
		Tap (back);
		// With a picker open, back does nothing: the finger view and nails[1] (nailselected 2
		// minus 1) stay shown.
		Assert.True (view.activeSelf && nails [1].activeSelf);
		AppController.isscroller = false;
		Engine.Frame ();
		Tap (back);
		// With it closed, back hides the view and the nail, clears isColored and shows the hand
		// and end objects.
		Assert.False (view.activeSelf || nails [1].activeSelf || AppController.isColored);
		Assert.True (hand.activeSelf && end.activeSelf);
	}

	[Fact]
	public void FinishingLocksTheFingersCountsTheGameAndShowsTheEnd ()
	{
		GameObject[] fingers = MakeAll ("finger", 10, 2);
		GameObject finish = Make ("finish", 0, -3);
		finaltouch f = finish.AddComponent<finaltouch> ();
		(f.fingers, f.design, f.endscene, f.btnz) = (fingers, new GameObject ("design"), new GameObject ("end"), new GameObject ("buttons"));
		f.endscene.SetActive (false);
		f.btnz.SetActive (false);
		Tap (finish);
		// Finishing turns every finger's collider off, asks the end-of-round ad, swaps design for
		// the end scene and its buttons, and counts one game played.
		Assert.All (fingers, g => Assert.False (g.GetComponent<Collider2D> ().enabled));
		Assert.Equal (new [] { ChartboostSDK.CBLocation.GameLoopEnd }, ChartboostSDK.Chartboost.shown);
		Assert.False (f.design.activeSelf);
		Assert.True (f.endscene.activeSelf && f.btnz.activeSelf);
		Assert.Equal (1, AppController.gamePlayed);
	}

	[Fact]
	public void APhotoIsSavedNumberedWhileTheButtonsHideThenTheGalleryIsAsked ()
	{
		PlayerPrefs.SetInt ("ScreenShot", 3);
		GameObject camera = Make ("camera");
		camera.AddComponent<AudioSource> ();
		ClickCamera c = camera.AddComponent<ClickCamera> ();
		(c.homeBtn, c.retryBtn) = (new GameObject ("home"), new GameObject ("retry"));
		Tap (camera);
		// The saved counter 3 names the photo MyHand3.png; the counter then moves to 4.
		string photo = Application.persistentDataPath + "/../../../../DCIM/PrincessNailSalon/MyHand3.png";
		Assert.True (System.IO.File.Exists (photo));
		// The camera button, home and retry are hidden while the shot is taken.
		Assert.False (camera.GetComponent<Renderer> ().enabled || c.homeBtn.activeSelf || c.retryBtn.activeSelf);
		Assert.Equal (4, PlayerPrefs.GetInt ("ScreenShot"));
		Engine.Run (2);
		// Two seconds later they are back, the camera's sound plays, and the last Android call
		// asks the gallery to refresh with the photo's path.
		Assert.True (camera.GetComponent<Renderer> ().enabled && c.homeBtn.activeSelf && c.retryBtn.activeSelf);
		Assert.True (camera.GetComponent<AudioSource> ().isPlaying);
		Assert.EndsWith ("GalleryRefresh(com.unity3d.player.UnityPlayer.currentActivity, " + photo + ")", AndroidJavaObject.calls.Last ());
	}
}
