/*
 * Builds soap lather when the soap or sponge overlaps either hand, driven by outside
 * MessageReceived calls, by raising the alpha of the bubbles sprite a step per call. The static
 * bubblecolor carries that alpha between calls and is shared with the rinsing script, which lowers
 * it.
 */
using UnityEngine;

public class bubbleactivation : MonoBehaviour {
	public GameObject soap;
	public GameObject bubbles;
	public GameObject spong;
	public GameObject lefthand;
	public GameObject righthand;
	private SpriteRenderer bubblerendrer;
	/// <summary>
	/// Static so the lather alpha persists between calls and other scripts can change it; Start
	/// seeds it from the renderer's starting color.
	/// </summary>
	public static Color bubblecolor;
	void Awake()
	{
		bubblerendrer = bubbles.GetComponent<SpriteRenderer> ();
	}
	// Use this for initialization
	void Start () {
		// Awake runs first, so bubblerendrer is already cached here.
		bubblecolor = new Color (bubblerendrer.color.r,bubblerendrer.color.g,bubblerendrer.color.b,bubblerendrer.color.a);
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void MessageReceived () {
		if (soap.GetComponent<Collider2D>().bounds.Intersects(lefthand.GetComponent<Collider2D>().bounds)) 
		{
			if (GetComponent<AudioSource> ().isPlaying == false && AppController.IsSound) {
				GetComponent<AudioSource>().Play ();
				
			}
			bubbles.SetActive(true);
			// Soap raises alpha 0.01 per call only while it is below 0.5; from 0 that is about 50
			// calls.
			if(bubblecolor.a<0.5f)
			{
				bubblecolor.a+=0.01f;
				Debug.Log(bubblecolor.a);
				bubblerendrer.color = bubblecolor;
			}
		}
		// Sponge adds lather only once alpha is above 0.5, and this method puts no upper limit on
		// it.
		if (spong.GetComponent<Collider2D>().bounds.Intersects(lefthand.GetComponent<Collider2D>().bounds) && (bubblecolor.a>0.5f)) 
		{
			
			bubblecolor.a+=0.01f;
			bubblerendrer.color = bubblecolor;
		}
		if (soap.GetComponent<Collider2D>().bounds.Intersects(righthand.GetComponent<Collider2D>().bounds)) 
		{
			if (GetComponent<AudioSource> ().isPlaying == false && AppController.IsSound) {
				GetComponent<AudioSource>().Play ();
				
			}
			bubbles.SetActive(true);
			// As on the left hand, soap raises the lather up to half alpha.
			if(bubblecolor.a<0.5f)
			{
				bubblecolor.a+=0.01f;
				Debug.Log(bubblecolor.a);
				bubblerendrer.color = bubblecolor;
			}
		}
		// The else stops the soap's sound once the soap is off both hands.
		if (spong.GetComponent<Collider2D>().bounds.Intersects(righthand.GetComponent<Collider2D>().bounds)) 
		{
			if(bubblecolor.a>0.5f)
			{
				bubblecolor.a+=0.01f;
				bubblerendrer.color = bubblecolor;
			}
		}
		else if (!soap.GetComponent<Collider2D>().bounds.Intersects(lefthand.GetComponent<Collider2D>().bounds) && !soap.GetComponent<Collider2D>().bounds.Intersects(righthand.GetComponent<Collider2D>().bounds)){
			// Stop is unconditional here, so it also runs when sound is switched off.
			GetComponent<AudioSource>().Stop ();
			
		}
	}
	public void MessageReceived2 () {
		
	}
}
