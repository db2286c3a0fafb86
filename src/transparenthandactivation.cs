/*
 * Fades a hand layer in as its cream fades out: each MessageReceived call while this collider
 * overlaps the cream's moves 0.01 of alpha from the cream to the hand, using cached copies of both
 * colors.
 */
using UnityEngine;

public class transparenthandactivation : MonoBehaviour {
	public GameObject cream;
	private SpriteRenderer render;
	private SpriteRenderer creamrender;
	private Color rendercolor;
	private Color creamcolor;
	private Collider2D creamCollider;
	private Collider2D myCollider;
	void Awake()
	{
		creamrender = cream.GetComponent<SpriteRenderer> ();
		render = GetComponent<SpriteRenderer> ();
		rendercolor = new Color (render.color.r, render.color.g, render.color.b, render.color.a);
		creamcolor = new Color (creamrender.color.r, creamrender.color.g, creamrender.color.b, creamrender.color.a);
		myCollider=GetComponent<Collider2D>();
		creamCollider = cream.GetComponent<Collider2D>();
	}
	// Use this for initialization
	void Start () 
	{
		
	}
	void Update () 
	{
		
	}
	public void MessageReceived() {
		// Turned back on at each call, so it stays off only between calls.
		gameObject.GetComponent<Collider2D>().enabled=true;
		if (myCollider.bounds.Intersects(creamCollider.bounds)) 
		{
			// Alpha runs from 0 to 1 here, so the cream side ends the fade, after about 100 calls
			// from full.
			if(rendercolor.a<255 && creamcolor.a>0)
			{
				rendercolor.a+=0.01f;
				creamcolor.a-=0.01f;
				render.color = rendercolor;
				creamrender.color = creamcolor;
			}
			if(creamcolor.a<=0)
			{
				// Cream used up, so the collider is turned off.
				gameObject.GetComponent<Collider2D>().enabled=false;
			}

		}
	}
	public void MessageReceived2() {
		
	}
	public void ColorReset()
	{
		// Resets only the cached copies, keeping the renderers' current RGB; the renderers change
		// on the next fading call.
		rendercolor=new Color (render.color.r, render.color.g, render.color.b,0);
		creamcolor=new Color (creamrender.color.r, creamrender.color.g, creamrender.color.b,1);
	}

}
