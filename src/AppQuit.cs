/*
 * Quits the application when one finger begins a touch whose world point lands on this object's 2D
 * collider; touches are ignored while AppController.isDialogue is set.
 */
using UnityEngine;

public class AppQuit : MonoBehaviour {
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.isDialogue) {
			if (Input.touchCount == 1) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
					Vector2 touchPos = new Vector2 (wp.x, wp.y);
					if (GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos)) {
						Application.Quit ();
					}
				}
			}
		}
	}
}
