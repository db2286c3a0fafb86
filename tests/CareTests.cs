/*
 * Checks the care scenes by wiring game components to objects built with SceneTest's Make and
 * MakeAll, then moving items with Drag, DragOnto or Tap while Engine.Frame and Engine.Run advance
 * time. Each test asserts on the state the component changes: sprite alpha, collider and object
 * switches, sound and particle playback, animator triggers, and static fields on AppController and
 * the game classes. Fields such as alphachange.injuriesNo and AppController.tapchk are static, so
 * tests that depend on them set them before acting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Injury care, spa and nail care: items dragged (ItemDrag) over the parts that their listener
// watches.
public class CareTests : SceneTest
{
	/// <summary>
	/// Every dragged item gets an ItemDrag whose listener is the object that reacts to the drop,
	/// with its x and y set to 1.
	/// </summary>
	static GameObject Item (string name, float x, float y, GameObject listener)
	{
		GameObject g = Make (name, x, y);
		ItemDrag drag = g.AddComponent<ItemDrag> ();
		(drag.listener, drag.x, drag.y) = (listener, 1, 1);
		return g;
	}

	// Held over the target for the frames given.
	static void DragOnto (GameObject item, GameObject target, int frames) { Drag (item.transform.position, target.transform.position, frames); }

	/// <summary>
	/// Fades are read from the SpriteRenderer's colour, not from any colour a component keeps in a
	/// static field.
	/// </summary>
	static float Alpha (GameObject g) { return g.GetComponent<SpriteRenderer> ().color.a; }

	[Fact]
	public void CottonThenBrushFadeAWoundAndTheBrushWakesAfterFourFrames ()
	{
		alphachange.injuriesNo = 8; // left from an earlier visit
		GameObject[] wounds = MakeAll ("wound", 4);
		GameObject care = new GameObject ("care");
		GameObject cotton = Item ("cotton", -4.5f, -3, care), brush = Item ("brush", -4.5f, 3, care);
		alphachange a = care.AddComponent<alphachange> ();
		(a.injury1, a.injury2, a.injury3, a.injury4, a.cotton, a.brush) = (wounds [0], wounds [1], wounds [2], wounds [3], cotton, brush);
		// One frame of cotton is not enough to switch the brush's collider on; the 30 further
		// frames are.
		DragOnto (cotton, wounds [1], 1);
		Assert.False (brush.GetComponent<Collider2D> ().enabled);
		DragOnto (cotton, wounds [1], 30);
		// With 31 cotton frames in all, a range of 0.67 to 0.7 fits about 0.01 less alpha per
		// frame over the wound (1 - 0.31 = 0.69).
		Assert.InRange (Alpha (wounds [1]), 0.67f, 0.7f);
		Assert.True (brush.GetComponent<Collider2D> ().enabled);
		DragOnto (brush, wounds [1], 30);
		// Thirty brush frames take roughly another 0.3 off, to about 0.39; wound 0 was never
		// touched and stays at 1.
		Assert.InRange (Alpha (wounds [1]), 0.37f, 0.4f);
		Assert.Equal (1, Alpha (wounds [0]));
	}

	[Fact]
	public void APlasterOnAWoundShowsThere_AndItsColourIsTakenAfterFiveSeconds ()
	{
		GameObject[] slots = MakeAll ("slot", 4);
		GameObject[] wounds = MakeAll ("wound", 4, 2);
		wounds [1].GetComponent<SpriteRenderer> ().color = new Color (0.5f, 0.2f, 0.1f, 0.6f);
		GameObject care = new GameObject ("plasters");
		GameObject plaster = Item ("plaster", -4.5f, -3, care);
		plaster.GetComponent<Collider2D> ().enabled = false;
		sunnyplastactivation s = care.AddComponent<sunnyplastactivation> ();
		(s.sunnyplasts, s.sunnyplast) = (slots, plaster);
		woundchk w = care.AddComponent<woundchk> ();
		(w.injury1, w.injury2, w.injury3, w.injury4) = (wounds [0], wounds [1], wounds [2], wounds [3]);
		// With injuriesNo at 7 the plaster's collider must stay off after a frame; at 8 the drag
		// onto slot 1 has to get through, so the count gates the plaster.
		alphachange.injuriesNo = 7;
		Engine.Frame ();
		Assert.False (plaster.GetComponent<Collider2D> ().enabled);
		alphachange.injuriesNo = 8;
		DragOnto (plaster, slots [1], 1);
		// A plaster dropped on a slot shows that slot, switches its collider off and sets isplated
		// at the slot's index.
		Assert.True (slots [1].GetComponent<Renderer> ().enabled);
		Assert.False (slots [1].GetComponent<Collider2D> ().enabled);
		Assert.True (AppController.isplated [1]);
		// After five seconds the mark is cleared and injurycolor's alpha matches the 0.6 given to
		// wound 1, the wound at the plastered slot's index.
		Engine.Run (5);
		Assert.False (AppController.isplated [1]);
		Assert.Equal (0.6f, AppController.injurycolor.a);
	}

	[Fact]
	public void TheTapStartsAndStopsTheWater ()
	{
		AppController.tapchk = true; // the water was left running on an earlier visit
		GameObject tap = Make ("tap");
		AudioSource sound = tap.AddComponent<AudioSource> ();
		GameObject hands = new GameObject ("hands"), water = new GameObject ("water");
		Animator animator = hands.AddComponent<Animator> ();
		ParticleSystem particles = water.AddComponent<ParticleSystem> ();
		water.AddComponent<Renderer> ();
		tapon t = tap.AddComponent<tapon> ();
		(t.hands, t.perticle, t.bubbles, t.waterdrops) = (hands, water, Make ("bubbles", 3, 3), Make ("drops", -3, 3));
		t.bubbles.GetComponent<Collider2D> ().enabled = t.waterdrops.GetComponent<Collider2D> ().enabled = false;
		// Although tapchk starts true, the first tap is expected to turn the water on, not off.
		Tap (tap);
		Assert.True (particles.isPlaying && sound.isPlaying);
		Assert.True (t.bubbles.GetComponent<Collider2D> ().enabled && t.waterdrops.GetComponent<Collider2D> ().enabled);
		// Running water is put on the fg sorting layer.
		Assert.Equal ("fg", water.GetComponent<Renderer> ().sortingLayerName);
		Tap (tap);
		Assert.False (particles.isPlaying || sound.isPlaying);
		Assert.False (t.bubbles.GetComponent<Collider2D> ().enabled || t.waterdrops.GetComponent<Collider2D> ().enabled);
		// Turning on and turning off both fire the hands' start trigger, once each.
		Assert.Equal (new [] { "start", "start" }, animator.triggers);
	}

	[Fact]
	public void SoapOnEitherHandLathersWithItsSoundAndTheSpongeGoesOnPastHalf ()
	{
		GameObject left = Make ("left", -3, 0), right = Make ("right", 3, 0), bubbles = Make ("bubbles", 0, 3);
		bubbles.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		// The lather starts invisible and inactive, so the first soap frames must also switch it
		// on.
		bubbles.SetActive (false);
		GameObject lather = new GameObject ("lather");
		AudioSource sound = lather.AddComponent<AudioSource> ();
		bubbleactivation b = lather.AddComponent<bubbleactivation> ();
		(b.lefthand, b.righthand, b.bubbles, b.soap, b.spong) = (left, right, bubbles, Item ("soap", 0, -3, lather), Item ("sponge", 6, -3, lather));
		DragOnto (b.soap, right, 8);
		Assert.True (bubbles.activeSelf && sound.isPlaying);
		// After 8 frames of soap the alpha is about 0.09, roughly 0.011 a frame.
		Assert.InRange (Alpha (bubbles), 0.085f, 0.095f);
		DragOnto (b.soap, left, 60);
		// At that rate 68 frames would reach about 0.77, so landing between 0.5 and 0.51 shows the
		// soap stops near half.
		Assert.InRange (Alpha (bubbles), 0.5f, 0.51f);
		DragOnto (b.spong, left, 8);
		// Only the sponge carries it further: 8 sponge frames add about 0.1, to near 0.6.
		Assert.InRange (Alpha (bubbles), 0.59f, 0.61f);
	}

	[Fact]
	public void WaterOverTheLatherThinsIt ()
	{
		GameObject bubbles = Make ("bubbles"), water = Make ("water", 3, 0);
		water.AddComponent<washing> ().bubbles = bubbles;
		bubbleactivation.bubblecolor = new Color (1, 1, 1, 0.5f);
		// Water at (3, 0) is apart from the bubbles at the origin, so a frame leaves the shared
		// bubblecolor at 0.5.
		Engine.Frame ();
		Assert.Equal (0.5f, bubbleactivation.bubblecolor.a);
		water.transform.position = bubbles.transform.position;
		Collider2D[] off = { water.GetComponent<Collider2D> (), bubbles.GetComponent<Collider2D> () };
		off [0].enabled = off [1].enabled = false; // as tapon leaves them with the tap off
		// Overlapping but with both colliders off, nothing thins: in the Physics2D stub a disabled
		// collider has an empty box, so no overlap is found.
		Engine.Frame ();
		Assert.Equal (0.5f, bubbleactivation.bubblecolor.a);
		off [0].enabled = off [1].enabled = true;
		for (int i = 0; i < 10; i++) Engine.Frame ();
		// Ten overlapping frames take the alpha from 0.5 to about 0.3, about 0.02 a frame; the
		// value is read from the bubbles' renderer.
		Assert.InRange (Alpha (bubbles), 0.29f, 0.31f);
	}

	[Fact]
	public void CreamAppearsWhereAppliedAndRubsIntoTheHandUntilGone ()
	{
		GameObject[] cream = { Make ("cream0", -3, 0), Make ("cream1", 3, 0) };
		GameObject[] hands = { Make ("hand0", -3, 0.1f), Make ("hand1", 3, 0.1f) };
		for (int i = 0; i < 2; i++) {
			cream [i].GetComponent<SpriteRenderer> ().color = hands [i].GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			hands [i].AddComponent<transparenthandactivation> ().cream = cream [i];
		}
		GameObject spots = new GameObject ("spots");
		spots.AddComponent<AudioSource> ();
		creamactivation c = spots.AddComponent<creamactivation> ();
		(c.cream, c.listner, c.listner2) = (cream, hands [0], hands [1]);
		(c.lotion, c.handcleaner) = (Item ("lotion", -3, -3, spots), Item ("cleaner", 3, -3, spots));
		// The finger's listener is the right hand, and the asserts below check only that hand and
		// cream 1.
		GameObject finger = Item ("finger", 6, 3, hands [1]);
		DragOnto (c.handcleaner, cream [1], 1);
		// The cleaner dropped on cream 1 makes that spot fully visible and leaves cream 0 at 0.
		Assert.Equal (1, Alpha (cream [1]));
		Assert.Equal (0, Alpha (cream [0]));
		Drag (finger.transform.position, new Vector3 (6, -2), 48);
		// Over 48 finger frames cream 1 falls from 1 to about 0.5 while the hand rises from 0 to
		// about 0.5.
		Assert.InRange (Alpha (cream [1]), 0.49f, 0.51f);
		Assert.InRange (Alpha (hands [1]), 0.49f, 0.51f);
		DragOnto (c.handcleaner, cream [1], 1);
		Drag (finger.transform.position, new Vector3 (6, -2), 0);
		// Fresh cream on the spot and a zero-frame drag then leave the hand's alpha near 0.02
		// rather than the 0.5 it had.
		Assert.InRange (Alpha (hands [1]), 0.019f, 0.021f);
		Drag (finger.transform.position, new Vector3 (6, -2), 110);
		// After 110 more frames the cream is gone and the hand's collider is switched off.
		Assert.True (Alpha (cream [1]) <= 0);
		Assert.False (hands [1].GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void TheNailCutterCutsThenHandsOver ()
	{
		GameObject cutter = Make ("cutter"), nail = new GameObject ("nail"), next = new GameObject ("nailcutter");
		Animator cut = cutter.AddComponent<Animator> (), nailCut = nail.AddComponent<Animator> ();
		AudioSource sound = cutter.AddComponent<AudioSource> ();
		nailcutteractivation n = cutter.AddComponent<nailcutteractivation> ();
		(n.nail, n.nailcutter) = (nail, next);
		next.SetActive (false);
		Tap (cutter);
		// The first tap plays the cut: the cutter's start trigger, the nail's start2 trigger and
		// the sound, with the cutter still shown.
		Assert.Equal (new [] { "start" }, cut.triggers);
		Assert.Equal (new [] { "start2" }, nailCut.triggers);
		Assert.True (sound.isPlaying && cutter.activeSelf);
		Tap (cutter);
		// The second tap hides the cutter and shows the next tool.
		Assert.False (cutter.activeSelf);
		Assert.True (next.activeSelf);
	}

	[Fact]
	public void TheBufferSlidesUpAndDownThenSwapsAndBuffsEachNailOnce ()
	{
		GameObject held = Make ("buffer", 0, 0);
		buffer b = held.AddComponent<buffer> ();
		(b.layermask, b.buffer1) = (-1, Make ("buffer1", 3, 3));
		Touch touch = Engine.TouchAt (held.transform.position, TouchPhase.Began);
		Engine.Frame (touch);
		touch = Engine.TouchAt (new Vector3 (2, 2), TouchPhase.Moved);
		Engine.Frame (touch);
		// One moved frame toward (2, 2) leaves x at 0 and y at 0.6, so the buffer slides only
		// along y and not straight to the finger.
		Assert.Equal ((0f, 0.6f), (held.transform.position.x, held.transform.position.y));
		// The loop stops early if the buffer vanishes; holding up to 280 frames without lifting
		// must not swap it.
		for (int i = 0; i < 280 && held.activeSelf; i++) Engine.Frame (touch);
		Assert.True (held.activeSelf);
		touch.phase = TouchPhase.Ended;
		Engine.Frame (touch);
		// Lifting the finger drops it back to y 0.
		Assert.Equal (0f, held.transform.position.y);
		Drag (held.transform.position, new Vector3 (0, 1), 30);
		// A 30-frame drag up to (0, 1) swaps it: the held buffer is hidden and buffer1 shown.
		Assert.False (held.activeSelf);
		Assert.True (b.buffer1.activeSelf);

		GameObject[] nails = MakeAll ("nail", 10, 2);
		GameObject buffing = new GameObject ("buffing");
		nailbufferactivation n = buffing.AddComponent<nailbufferactivation> ();
		(n.nailbuffers, n.nailbufferactivated) = (nails, Item ("floating", -3, -3, buffing));
		DragOnto (n.nailbufferactivated, nails [2], 1);
		// A drop on nail 2 hides the floating buffer; shown again and dropped on the same nail, it
		// stays, as each nail is buffed once.
		Assert.False (n.nailbufferactivated.activeSelf);
		n.nailbufferactivated.SetActive (true);
		DragOnto (n.nailbufferactivated, nails [2], 1);
		Assert.True (n.nailbufferactivated.activeSelf);
	}

	[Fact]
	public void TheRemoverFadesTheMistakesItIsOver ()
	{
		GameObject[] mistakes = MakeAll ("mistake", 10, 2);
		GameObject removing = new GameObject ("removing");
		mistakesremover m = removing.AddComponent<mistakesremover> ();
		(m.mistakes, m.mistakeremover) = (mistakes, Item ("remover", -3, -3, removing));
		DragOnto (m.mistakeremover, mistakes [2], 8);
		// Eight frames over mistake 2 take its alpha to about 0.91, roughly 0.011 a frame, and
		// leave the other nine at 1.
		Assert.InRange (Alpha (mistakes [2]), 0.905f, 0.915f);
		Assert.All (mistakes.Where (g => g != mistakes [2]), g => Assert.Equal (1, Alpha (g)));
	}
}
