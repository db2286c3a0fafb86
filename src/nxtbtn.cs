using UnityEngine;

public class nxtbtn : MonoBehaviour {

	public int level;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			
			if(AppController.IsSound){
				
			}
			// The scene index comes from the inspector. showCB makes that scene show an ad.
			AppController.showCB = true ;
			Application.LoadLevel(level);
		}
	}
}
