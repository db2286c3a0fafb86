using UnityEngine;

public class secondscrolloractivation : MonoBehaviour {
	public GameObject[] scrollers;
	public int scrollernumber;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			AppController.isscroller = true;
			AppController.btnchk = scrollernumber;
			Debug.Log (AppController.btnchk);
			// Expects scrollers to hold at least seven entries. All highlights go off, then this
			// button's comes on.
			for (int i = 0; i < 7; i++) {
				scrollers[i].transform.GetChild (0).gameObject.SetActive (false);
				scrollers[i].GetComponent<Collider2D>().enabled = false;
			}
			gameObject.transform.GetChild (0).gameObject.SetActive (true);
		}
	}
}
