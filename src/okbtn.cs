using UnityEngine;

public class okbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// This click check does not look at the rate dialog flag. It loads scene index 3.
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			if (AppController.IsSound) {
				
			}
			Application.LoadLevel(3);
		}
	}
}
