/*
 * Each frame, for the finger whose number matches AppController.fingerselected, loads the chosen
 * decoration onto childfinger's renderer and the chosen transparent texture onto the other
 * renderer. AppController.btnchk picks the category (5 gemstone, 6 flower, 7 bow, 8 sticker, 11
 * transparent texture), and the matching selection field gives the item index. Nothing changes
 * until the finger, its per-finger flag and a non-negative selection all line up.
 */
using UnityEngine;

public class handdesign : MonoBehaviour {
	public int number;

	SpriteRenderer decorationrender;
	public GameObject childfinger;
	SpriteRenderer transparentrender;
	public GameObject transparenttexture;

	void Awake(){
		decorationrender = childfinger.GetComponent<SpriteRenderer> ();
		transparentrender = transparenttexture.GetComponent<SpriteRenderer> ();
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (AppController.fingerselected == number) {
			// Finger numbers start at 1, so finger 3 reads slot 2 of the per-finger flags.
			if (AppController.isSticker[AppController.fingerselected - 1]) {
				if (AppController.btnchk == 5 && AppController.gemstoneselected >= 0) {
					// Paths join a folder with the index, e.g. gemstone 4 loads the g4 sprite from
					// the gemstones folder, and decorations are shown at 0.3 scale.
					decorationrender.sprite = Resources.Load <Sprite>("Scene 9 design2/gemstones/g" + AppController.gemstoneselected);
					decorationrender.transform.localScale = new Vector3(0.3f, 0.3f, 0.0f);
				}
				if (AppController.btnchk == 7 && AppController.bowselected >= 0) {
					decorationrender.sprite = Resources.Load <Sprite>("Scene 9 design2/bows/b" + AppController.bowselected);
					decorationrender.transform.localScale = new Vector3(0.3f, 0.3f, 0.0f);
				} 
				if (AppController.btnchk == 6 && AppController.flowerselected >= 0) {
					decorationrender.sprite = Resources.Load <Sprite>("Scene 9 design2/flowers/f" + AppController.flowerselected);
					decorationrender.transform.localScale = new Vector3(0.3f, 0.3f, 0.0f);
				}
				if (AppController.btnchk == 8 && AppController.stickerselected >= 0) {
					decorationrender.sprite = Resources.Load <Sprite>("Scene 9 design2/stickers/s" + AppController.stickerselected);
					decorationrender.transform.localScale = new Vector3(0.3f, 0.3f, 0.0f);
				}
			}
				if (AppController.isTextured[AppController.fingerselected - 1]) {
					if (AppController.btnchk == 11 && AppController.transparenttexture >= 0) {
						transparentrender.sprite = Resources.Load <Sprite>("Scene 9 design2/transparenttextures/t" + AppController.transparenttexture);
					}
				}
		}
	}
}
