using UnityEngine;

/// <summary>
/// Listener of the item lists (ItemButtonScroller): stores the item picked in the open picker
/// (AppController.btnchk) on the selected finger, if one is chosen, then closes the picker.
/// </summary>
public class itemselection : MonoBehaviour {
	// The nail's painter (AppearDisappearSpirite), told the colour or pattern picked.
	public GameObject painter;

	void IndexRecieved (int index) {
		IndexRecievedSuccess (index);
	}

	// Sent by the lockable lists once the item is unlocked.
	void IndexRecievedSuccess (int index) {
		int finger = AppController.fingerselected - 1;
		switch (AppController.btnchk) {
		case 5:
			AppController.gemstoneselected = index;
			Decorate (finger, "gemstones/g" + index);
			break;
		case 6:
			AppController.flowerselected = index;
			Decorate (finger, "flowers/f" + index);
			break;
		case 7:
			AppController.bowselected = index;
			Decorate (finger, "bows/b" + index);
			break;
		case 8:
			AppController.stickerselected = index;
			Decorate (finger, "stickers/s" + index);
			break;
		case 9:
			painter.SendMessage ("SelectTexture", index);
			AppController.isColored = true;
			break;
		case 10:
		case 12:
			painter.SendMessage ("SelectColor", index);
			AppController.isColored = true;
			break;
		case 11:
			AppController.transparenttexture = index;
			if (finger >= 0) {
				AppController.isTextured [finger] = true;
				AppController.texturepath [finger] = "Scene 9 design2/transparenttextures/t" + index;
			}
			break;
		}
		AppController.isscroller = false;
	}

	// The picture that handdesign and handhandler load for the finger's decoration, stored once a
	// finger is chosen.
	void Decorate (int finger, string picture) {
		if (finger < 0) {
			return;
		}
		AppController.isSticker [finger] = true;
		AppController.paths [finger] = "Scene 9 design2/" + picture;
	}
}
