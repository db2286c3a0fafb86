using UnityEngine;

public class nailselection : MonoBehaviour {
	public int nailnubmer;
	public GameObject nailbg;
	public LayerMask layer;
	public GameObject[] hands;

	void Awake() {
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Picking a nail shape also closes any open picker and hides the nail background.
		if (Utility.isClicked_2Dlayer(GetComponent<Collider2D>(), layer)) {
			AppController.nailselected = nailnubmer;
			AppController.isscroller = false;
			nailbg.SetActive (false);
			// The nails on the hands take the shape picked.
			for (int i = 0; i < hands.Length; i++) {
				hands [i].SendMessage ("changeSprite", nailnubmer);
			}
		}
	}
}
