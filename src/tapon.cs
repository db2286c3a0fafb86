/*
 * Toggles running water: each click flips AppController.tapchk, and the bubbles and water-drop
 * colliders, particle system and sound follow the new state. The hand animation's start trigger
 * fires on both clicks.
 */
using UnityEngine;

public class tapon : MonoBehaviour {
	
	public GameObject waterdrops;
	public GameObject hands;
	private Animator handanimator;
	
	public GameObject bubbles;
	
	public GameObject perticle;                              // perticle system
	private ParticleSystem psystem;
	
	
	void Awake()
	{
		// Static flag, so resetting it here starts the tap off on each scene load.
		AppController.tapchk = false;
		psystem = perticle.GetComponent<ParticleSystem>();        // get the perticle system.
		handanimator = hands.GetComponent<Animator>(); 
		
	}
	// Use this for initialization
	void Start () {
		// Draws the particles on the sorting layer named fg.
		psystem.GetComponent<Renderer>().sortingLayerName="fg";
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.tapchk == false) {
			if(AppController.IsSound)
			{
				GetComponent<AudioSource>().Play ();
				
			}
			bubbles.GetComponent<Collider2D>().enabled = true;
			// These colliders take part in overlap checks only while the water runs.
			waterdrops.GetComponent<Collider2D>().enabled = true;
			handanimator.SetTrigger ("start");			
			AppController.tapchk = true;
			
			psystem.Play();
			
		} else if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.tapchk == true) {
			handanimator.SetTrigger ("start");			
			AppController.tapchk = false;
			bubbles.GetComponent<Collider2D>().enabled = false;
			waterdrops.GetComponent<Collider2D>().enabled = false;
			psystem.Stop();
			// Stop runs even when sound is off, so it is harmless then.
			GetComponent<AudioSource>().Stop ();
			
		}
	}
}
