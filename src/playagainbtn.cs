/*
 * When tapped, calls Utility.ShowAds at the game-loop-end location, resets every AppController
 * selection to its starting value, clears the sticker and texture flags on all ten fingers and
 * loads scene 2.
 */
using UnityEngine;

public class playagainbtn : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D>())) {
            Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
			AppController.btnchk = -1;
			AppController.gemstoneselected = -1;
			AppController.flowerselected = -1;
			AppController.bowselected = -1;
			AppController.fingerselected = -1;
			AppController.stickerselected = -1;
			AppController.nailselected = 1;
			AppController.transparenttexture = -1;
			AppController.isColored = false;
			for (int i = 0; i < 10; i++) {
				AppController.isSticker [i] = false;
				AppController.isTextured [i] = false;
			}
			Application.LoadLevel (2);
		}
	}
}
