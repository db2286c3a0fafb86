using UnityEngine;

public class sunnyplastactivation : MonoBehaviour {

	public GameObject[] sunnyplasts;
	public GameObject sunnyplast;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// This unlocks the draggable plaster after eight wipe frames counted by alphachange.
	if (alphachange.injuriesNo >= 8) {
			sunnyplast.GetComponent<Collider2D> ().enabled = true;
		}
	}

	public void MessageReceived(){

		// Each covered slot shows its plaster, loses its collider so it is not matched again, and is
		// marked plated. The array needs four entries.
		for (int i=0; i<4; i++) {
						if (sunnyplast.GetComponent<Collider2D> ().bounds.Intersects (sunnyplasts [i].GetComponent<Collider2D> ().bounds)) {
								sunnyplasts [i].GetComponent<Renderer> ().enabled = true;
								sunnyplasts [i].GetComponent<Collider2D> ().enabled = false;
								AppController.isplated [i] = true;
						}
				}
		return;
	}
	public void MessageReceived2(){

	}
}
