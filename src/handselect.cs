/*
 * While the mouse or primary touch is held, stores which of the first five hands is under the
 * pointer in AppController.handSelected, counting from 1.
 */
using UnityEngine;

public class handselect : MonoBehaviour {

	public GameObject[] hands;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButton (0)) {
			Vector3 touchPosition3 = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			Vector2 touchPosition2 = new Vector2 (touchPosition3.x, touchPosition3.y);
			for (int i=0; i<5; i++) {
				if (hands [i].GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPosition2)) {
						AppController.handSelected = i+1;
				}
			}
			}
	
	}
}
