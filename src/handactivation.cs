using UnityEngine;

public class handactivation : MonoBehaviour {

	public GameObject []hands;
	// Use this for initialization
	void Start () {
		// handSelected is one-based. A value of 0 or one past the array length throws.
		hands [AppController.handSelected - 1].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
