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

	static bool Lit (GameObject picker) { return picker.transform.GetChild (0).gameObject.activeSelf; }

	[Fact]
	public void OpeningAPickerMovesTheHighlightAndHoldsThePickersUntilItCloses ()
	{
		GameObject[] pickers = Enumerable.Range (0, 7).Select (i => Picker ("picker" + i, i - 6)).ToArray ();
		foreach (GameObject p in pickers) {
			secondscrolloractivation s = p.AddComponent<secondscrolloractivation> ();
			(s.scrollers, s.scrollernumber) = (pickers, 6 + System.Array.IndexOf (pickers, p));
		}
		handhandler h = new GameObject ("hand").AddComponent<handhandler> ();
		(h.scrollers, h.stickers, h.textures, h.transparenttexture) = (pickers, new GameObject [0], new GameObject [0], new GameObject [0]);
		Tap (pickers [3]);
		Assert.Equal (9, AppController.btnchk);
		Assert.True (AppController.isscroller && Lit (pickers [3]));
		Assert.All (pickers.Where (p => p != pickers [3]), p => Assert.False (Lit (p)));
		Assert.All (pickers, p => Assert.False (p.GetComponent<Collider2D> ().enabled));
		AppController.isscroller = false;
		Engine.Frame ();
		Assert.All (pickers, p => Assert.True (p.GetComponent<Collider2D> ().enabled));

		GameObject[] buttons = { Picker ("gems", 3), Picker ("flowers", 4.5f), Picker ("bows", 6) };
		foreach (GameObject b in buttons) {
			scrolleractivation s = b.AddComponent<scrolleractivation> ();
			(s.scroller1, s.scroller2, s.scroller3, s.number) = (buttons [0], buttons [1], buttons [2], 5 + System.Array.IndexOf (buttons, b));
		}
		buttons [0].transform.GetChild (0).gameObject.SetActive (true);
		Tap (buttons [1]);
		Assert.Equal (6, AppController.btnchk);
		Assert.True (Lit (buttons [1]) && !Lit (buttons [0]) && AppController.isscroller);
		Assert.All (buttons, b => Assert.False (b.GetComponent<Collider2D> ().enabled));
	}

	// A list of 100 x 100 items in a 300 x 400 window at (100, 100) on the screen.
	static ItemButtonScroller List (int items, GameObject listener, bool lockable = false)
	{
		ItemButtonScroller list = new GameObject ("list").AddComponent<ItemButtonScroller> ();
		list.optionsSkin = new GUISkin { customStyles = Enumerable.Range (0, items).Select (i => new GUIStyle { normal = { background = new Texture2D (100, 100) } }).ToArray () };
		(list.rowSelectedStyle, list.listener, list.isItemsLock) = (new GUIStyle (), listener, lockable);
		(list.windowPosition, list.windowSize) = (new Vector2 (100, 100), new Vector2 (300, 400));
		Engine.Frame ();
		return list;
	}

	static float ScrollY () { return 100 - GUI.buttons [0].rect.y; }

	[Fact]
	public void TheListScrollsOnADragAndCoastsToAStopOverInertiaDuration ()
	{
		ItemButtonScroller list = List (30, null);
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
		Assert.Equal (95, released, 3);
		Engine.Run (1);
		// Band 2 on release: 30 px a frame, slowing to 0 over 0.5 s.
		Assert.InRange (ScrollY () - released, 350, 370);
	}

	[Fact]
	public void LockedItemsShowAPadlockScaledToTheScreen ()
	{
		Screen.SetResolution (1280, 960, true);
		ItemButtonScroller list = List (10, null, true);
		GUIStyle padlock = list.optionsSkin.customStyles [9];
		Rect[] locks = GUI.buttons.Where (b => b.style == padlock).Select (b => b.rect).ToArray ();
		Assert.Equal (4, locks.Length);
		Assert.Equal (80, locks [0].width, 3);
		Assert.Equal (160, locks [0].height, 3);
	}

	// A painter (APPEAR on a tap) over the first finger's 40 x 40 paint, with a one-pixel brush.
	static Texture2D Painter (int screenHeight)
	{
		Screen.SetResolution (1280, screenHeight, true);
		AppController.fingerselected = 1;
		Texture2D paint = AppController.fingertexture [0] = new Texture2D (40, 40);
		paint.SetPixels (Enumerable.Repeat (new Color (0, 0, 0, 0), 1600).ToArray ());
		GameObject nail = Make ("nail");
		nail.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (new Texture2D (40, 40), new Rect (0, 0, 40, 40), new Vector2 (0.5f, 0.5f));
		AppearDisappearSpirite painter = nail.AddComponent<AppearDisappearSpirite> ();
		(painter.action, painter.workOn, painter.dummyTexture1, painter.nailColors) = (AppearDisappearSpirite.ACTION.APPEAR, AppearDisappearSpirite.WORK_ON.CLICK, new Texture2D (1, 1), new [] { new Color (1, 0, 0) });
		(AppController.btnchk, AppController.isColored) = (10, true);
		Engine.Frame ();
		return paint;
	}

	static void TapScreen (float x, float y)
	{
		Touch touch = new Touch { position = new Vector2 (x, y) };
		Engine.Frame (touch);
		touch.phase = TouchPhase.Ended;
		Engine.Frame (touch);
	}

	[Fact]
	public void PaintLandsUnderTheFingerOnAnyScreenUpToTheFirstRowAndColumn ()
	{
		Texture2D paint = Painter (960);
		float left = 640 - AppController.getMWidth (40) / 2, bottom = 480 - AppController.getMHeight (40) / 2;
		TapScreen (left + 9.5f, bottom + AppController.getMHeight (9.5f));
		Assert.Equal (1, paint.GetPixel (10, 10).a);
		Assert.Equal (0, paint.GetPixel (10, 13).a);
		TapScreen (left, bottom);
		Assert.Equal (1, paint.GetPixel (0, 0).a);
	}
}
