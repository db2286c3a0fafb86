/*
 * Keeps this sprite and its AudioSource in step with AppController.IsMusic. Awake sets both from
 * the flag, and each click flips all three while the rate-us dialogue is closed.
 */
using UnityEngine;

public class musicon : MonoBehaviour {
	
	private SpriteRenderer spritechange;

	void Awake () {
		spritechange = GetComponent<SpriteRenderer> ();
		if (AppController.IsMusic) {
			spritechange.enabled=true;
				GetComponent<AudioSource>().Play();
		} else {
			spritechange.enabled=false;
				GetComponent<AudioSource>().Stop();
		}
	}

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame

	void Update () {


		if (!AppController.rateUSDialogueOn && Utility.isClicked_2D (GetComponent<Collider2D> ())) { 

						// The flag, the sprite and playback change together, so they agree after
						// every toggle.
						if (AppController.IsMusic) {
								spritechange.enabled = false;
								AppController.IsMusic = false;
								GetComponent<AudioSource>().Stop();
						} else {
								spritechange.enabled = true;
								AppController.IsMusic = true;
								GetComponent<AudioSource>().Play();
						}

				}
		}
}
