/*
 * Lets one finger drag this object. A touch that begins on its collider scales the object to (x,
 * y). While the touch is held, the object follows the finger at the grab offset and sends
 * MessageReceived to the listener every frame. When the touch ends, it sends MessageReceived2 and
 * restores the starting sprite, position and scale.
 */
using UnityEngine;

public class ItemDrag : MonoBehaviour {

	bool detected=false;

	Vector2 offset;
	Vector3 initialPosition;
	Vector3 initialScale;
	public GameObject listener;
	Sprite intialSprite;

	public float x;
	public float y;

	void Awake () {
		 

	}

	// Use this for initialization
	void Start () {
		if (GetComponent<SpriteRenderer> () != null) {
			intialSprite = GetComponent<SpriteRenderer> ().sprite;
		}

		initialPosition = transform.position;
		initialScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {

			Vector3 touchPosition3 = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			Vector2 touchPosition2 = new Vector2 (touchPosition3.x, touchPosition3.y);

			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				if (!detected && GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPosition2)) {
					if (AppController.IsSound) {
					}
					transform.localScale = new Vector3 (x, y, 1f);
					// Keeps the grab offset so the object does not snap its centre to the finger.
					offset = new Vector2 (transform.position.x - touchPosition2.x, transform.position.y - touchPosition2.y);
					detected = true;

				}
			}

			if (detected) {

				transform.position = new Vector3 (touchPosition2.x + offset.x, touchPosition2.y + offset.y, transform.position.z);
				listener.SendMessage ("MessageReceived");

			}

			// This check does not test detected, so every ended single touch sends
			// MessageReceived2 and resets the object, even one that never grabbed it.
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				detected = false;
				listener.SendMessage ("MessageReceived2");
				if(intialSprite !=null)
				{
					GetComponent<SpriteRenderer> ().sprite = intialSprite;
				}

				transform.position = initialPosition;
				transform.localScale = initialScale;
			}
		}
	}
}
