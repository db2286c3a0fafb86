using UnityEngine;

public class characterfingeractivation : MonoBehaviour {
	public GameObject[] fingers;

	// Use this for initialization
	void Start () {
		// handSelected is 1-based and must be set before this starts.
		fingers [AppController.handSelected-1].SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
