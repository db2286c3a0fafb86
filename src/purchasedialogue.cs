using UnityEngine;

/// <summary>
/// The purchase dialogue of the locked items. Once ItemButtonScroller sets showPurchaseDialogue it
/// shows how many more games unlock the item, and holds other input (isDialogue) until its close
/// button is tapped. Nothing here buys.
/// </summary>
public class purchasedialogue : MonoBehaviour {
	public GameObject dialogue;
	public TextMesh toPlayText;
	public GameObject closebtn;

	void Update () {
		if (AppController.showPurchaseDialogue && !AppController.isDialogue) {
			AppController.isDialogue = true;
			toPlayText.text = "Play " + AppController.toPlay + " more games to unlock this item";
			dialogue.SetActive (true);
		} else if (AppController.isDialogue && Utility.isClicked_2D (closebtn.GetComponent<Collider2D> ())) {
			dialogue.SetActive (false);
			AppController.isDialogue = false;
			AppController.showPurchaseDialogue = false;
		}
	}
}
