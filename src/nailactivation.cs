using UnityEngine;

public class nailactivation : MonoBehaviour {
	public GameObject[] nails;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// nailselected is 1-based and must lie between 1 and the length of nails. Only the first
		// five nails are turned off, so this expects exactly five.
		nails [AppController.nailselected - 1].SetActive (true);
		for (int i = 0; i < 5; i++) {
			if (i != AppController.nailselected - 1) {
				nails [i].SetActive (false);
			}
		}
	}
}
