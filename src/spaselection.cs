using UnityEngine;

public class spaselection : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if(AppController.IsSound){

			}
			// It sets the ad flag for the next scene, then loads index 5.
			AppController.showCB = true;
			Application.LoadLevel(5);
		}
	}
}
