/*
 * Copies the colour of a plastered injury into the shared AppController.injurycolor and clears
 * that slot's flag in AppController.isplated, the flags sunnyplastactivation sets. All four slots
 * are checked in order every frame, but only after Time.time passes five seconds; until then the
 * flags stay set. If several flags are set in the same frame, each copy overwrites the one before,
 * so injurycolor ends up with the last set slot's colour.
 */
using UnityEngine;

public class woundchk : MonoBehaviour {
	

	public GameObject injury1,injury2,injury3,injury4;
	private SpriteRenderer injury1render,injury2render,injury3render,injury4render;

	void Awake(){
		injury1render = injury1.GetComponent<SpriteRenderer>();
		injury2render = injury2.GetComponent<SpriteRenderer>();
		injury3render = injury3.GetComponent<SpriteRenderer>();
		injury4render = injury4.GetComponent<SpriteRenderer>();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			
				if (AppController.isplated [0]) {
						
						// The colour is taken once five seconds of game time have passed.
						if (Time.time > 5.0f) {
				
								AppController.injurycolor = new Color(injury1render .color.r, injury1render .color.g, injury1render .color.b, injury1render .color.a);
								// Clearing the flag means each plastering triggers one copy.
								AppController.isplated [0] = false;
														
								}

				}

				if (AppController.isplated [1]) {
						
						if (Time.time > 5.0f) {

								AppController.injurycolor = new Color(injury2render .color.r, injury2render .color.g, injury2render .color.b, injury2render .color.a);
								AppController.isplated [1] = false;

						}
				}
				if (AppController.isplated [2]) {
						
						if (Time.time > 5.0f) {
								AppController.injurycolor = new Color(injury3render .color.r, injury3render .color.g, injury3render .color.b, injury3render .color.a);
								AppController.isplated [2] = false;
						}
				}
				if (AppController.isplated [3]) {
						
						if (Time.time > 5.0f) {
								
								AppController.injurycolor = new Color(injury4render .color.r, injury4render .color.g, injury4render .color.b, injury4render .color.a);
								AppController.isplated [3] = false;

						}
				}
	}

}
