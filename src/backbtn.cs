/*
 * Back button whose collider is off while AppController.isscroller is set; a click hides the
 * selected nail, swaps the active and deactive objects, shows the end scene and clears isColored.
 */
using UnityEngine;

public class backbtn : MonoBehaviour {
	public GameObject active;
	public GameObject deactive;
	public GameObject[] nails;
	public GameObject endscene;                // endscene variables
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (AppController.isscroller) {
			GetComponent<Collider2D>().enabled=false;
		} else {
			GetComponent<Collider2D>().enabled=true;
		}
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			// nailselected is 1-based, so nail 1 is nails[0].
			nails[AppController.nailselected-1].SetActive(false);
			
			active.SetActive(true);
			
			deactive.SetActive(false);
			endscene.SetActive(true);
			AppController.isColored = false;
			
		}
	}
}
