/*
 * Shows its sprite while sound is on, and toggles AppController.IsSound on each click unless the
 * rate-us dialogue is open.
 */
using UnityEngine;

public class Soundon : MonoBehaviour {
	private SpriteRenderer  spritechange;
	
	// Use this for initialization
	void Start () {
		spritechange = GetComponent<SpriteRenderer> ();

		if (AppController.IsSound) {
			spritechange.enabled = true;

		} else {
			spritechange.enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.rateUSDialogueOn && Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (AppController.IsSound) {

				if (AppController.IsSound) {

				}
				// The sprite's visibility mirrors the flag, so both flip together.
				spritechange.enabled = false;
				AppController.IsSound = false;

			} else {
				spritechange.enabled = true;
				AppController.IsSound = true;
			}
			
		}
	}
}
