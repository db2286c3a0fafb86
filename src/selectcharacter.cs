/*
 * A click plays a sound if sound is on, and turns off all three models' box colliders so no second
 * pick can be made. It then stores handNumber in AppController.handSelected and shows the first
 * child.
 */
using UnityEngine;

public class selectcharacter : MonoBehaviour {
	
	public int handNumber;
	public GameObject model1,model2,model3;

	
	private BoxCollider2D collider1,collider2,collider3;



	void Awake () {
		// Clears showCB, which other buttons set before loading a scene.
		AppController.showCB = false;
		collider1 = model1.GetComponent<BoxCollider2D>();
		collider2 = model2.GetComponent<BoxCollider2D>();
		collider3 = model3.GetComponent<BoxCollider2D>();

	}

	void Start () {


	}
	
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
		
			if(AppController.IsSound){
				GetComponent<AudioSource>().Play();
			}

			collider1.enabled =false;
			collider2.enabled =false;
			collider3.enabled =false;

			AppController.handSelected = handNumber;

			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		
		}
	}
}
