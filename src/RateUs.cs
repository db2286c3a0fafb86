using UnityEngine;

public class RateUs : MonoBehaviour {
	public GameObject rateUsDialogue;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.isDialogue) {
			if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
				// Saves the rating flag at once so it is kept even if the app is left for the
				// store.
				PlayerPrefs.SetInt ("RateUs", 1);
				PlayerPrefs.Save ();
				Application.OpenURL ("market://details?id=com.example.nailgame");
                AppController.rateUSDialogueOn = false;
				rateUsDialogue.SetActive (false);
			}
		}
	}
}
