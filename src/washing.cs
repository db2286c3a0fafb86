using UnityEngine;

public class washing : MonoBehaviour
{


	public GameObject bubbles;
	private SpriteRenderer render;
	void Awake()
	{
		render = bubbles.GetComponent<SpriteRenderer> ();
	}
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		// Rinsing drains the shared lather alpha while the water runs (tapon switches its collider
		// on) and touches it, stopping once alpha is no longer above zero.
		if(GetComponent<Collider2D>().enabled && GetComponent<Collider2D>().bounds.Intersects(bubbles.GetComponent<Collider2D>().bounds) && bubbleactivation.bubblecolor.a>0)
		{
			// Uses fixedDeltaTime, not deltaTime, so the drain per frame stays constant, e.g. 0.02
			// per Update at the default step.
			bubbleactivation.bubblecolor.a-= Time.fixedDeltaTime;	
			render.color = bubbleactivation.bubblecolor;
		}

	}
}
