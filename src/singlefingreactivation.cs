/*
 * While no scroller is open, a click on this collider within the layer mask selects this finger
 * number, hides the design, tap prompt and end scene, and shows the single-finger view.
 */
using UnityEngine;

public class singlefingreactivation : MonoBehaviour {
	public GameObject design;
	public GameObject singlefingre;
	public GameObject tapHere;
	public int number;
	public LayerMask layer;
	public GameObject endscene;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.isscroller) {
			if (Utility.isClicked_2Dlayer (GetComponent<Collider2D> (), layer)) {
				AppController.fingerselected = number;
				Debug.Log ("hi " + AppController.fingerselected);
				design.SetActive (false);
				tapHere.SetActive (false);
				singlefingre.SetActive (true);
				endscene.SetActive (false);
			}
		}
	}
}
