/*
 * When tapped, marks a scroller as open, stores this button's number in AppController.btnchk,
 * moves the highlight to this button's first child and disables the three scroller buttons'
 * colliders.
 */
using UnityEngine;

public class scrolleractivation : MonoBehaviour {
	public GameObject scroller1;
	public GameObject scroller2;
	public GameObject scroller3;
	public int number;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			AppController.isscroller = true;
			AppController.btnchk = number;
			scroller1.transform.GetChild (0).gameObject.SetActive (false);
			scroller2.transform.GetChild (0).gameObject.SetActive (false);
			scroller3.transform.GetChild (0).gameObject.SetActive (false);
			// This runs after the three highlights are switched off, so it stays on even when this
			// object is one of them.
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
			scroller1.GetComponent<Collider2D> ().enabled = false;
			scroller2.GetComponent<Collider2D> ().enabled = false;
			scroller3.GetComponent<Collider2D> ().enabled = false;
		}
	}
}
