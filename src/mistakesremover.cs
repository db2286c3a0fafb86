/*
 * Wipes paint mistakes: each MessageReceived call lowers by 0.01 the alpha of every mistake sprite
 * the remover overlaps.
 */
using UnityEngine;

public class mistakesremover : MonoBehaviour {
	public GameObject[] mistakes;
	public GameObject mistakeremover;
	private Color mistakecolor;
	/// <summary>
	/// Sized ten, so mistakes needs at least ten entries.
	/// </summary>
	private SpriteRenderer[] mistakerender=new SpriteRenderer[10];
	void Awake()
	{
		for (int i=0; i < 10; i++) {
			mistakerender[i] = mistakes[i].GetComponent<SpriteRenderer>();
		}

	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	public void MessageReceived () {
		for (int i=0; i < 10; i++) {
			if(mistakeremover.GetComponent<Collider2D>().bounds.Intersects(mistakes[i].GetComponent<Collider2D>().bounds))
			{
				mistakecolor = new Color (mistakerender [i].color.r, mistakerender [i].color.g, mistakerender [i].color.b, mistakerender [i].color.a);
				// Checked before subtracting, so alpha 0.005 steps once to -0.005 and then stops.
				if(mistakecolor.a>0)
				{
					mistakecolor.a-=0.01f;
				}
				mistakerender[i].color=mistakecolor;
			}
		}
	}
	public void MessageReceived2 () {
		
	}
}
