using UnityEngine;

public class designselection : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (AppController.IsSound) {
				
			}
			// This flag makes CallAdMobInter in the loaded scene show an interstitial.
			AppController.showCB = true;
			Application.LoadLevel(7);
		}
	}
}
