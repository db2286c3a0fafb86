/*
 * Applies hand cream: when the lotion or hand-cleaner collider overlaps either of two cream
 * sprites, that sprite becomes fully opaque, a sound plays, the matching listener gets ColorReset
 * and AppController.cream is set. cream[0] pairs with listner, cream[1] with listner2.
 */
using UnityEngine;

public class creamactivation : MonoBehaviour {
	public GameObject[] cream;
	public GameObject lotion;
	private Color creamcolor;
	/// <summary>
	/// Fixed at two; the cream array needs at least two entries or Awake throws.
	/// </summary>
	private SpriteRenderer[] creamrender = new SpriteRenderer[2];
	public GameObject handcleaner;
	
	public GameObject listner;
	public GameObject listner2;
	void Awake()
	{
		for (int i=0; i < 2; i++) {
			creamrender[i] = cream[i].GetComponent<SpriteRenderer>();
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
		for (int i=0; i < 2; i++) {
			if(lotion.GetComponent<Collider2D>().bounds.Intersects(cream[i].GetComponent<Collider2D>().bounds))
			{
				if(AppController.IsSound)
				{
					// Play restarts the clip on every overlapping call rather than checking
					// isPlaying.
					GetComponent<AudioSource>().Play ();
					
				}
				creamcolor = new Color (creamrender [i].color.r, creamrender [i].color.g, creamrender [i].color.b, creamrender [i].color.a);
				// Alpha forced to 1; ColorReset then restarts the listener's cached colors at hand
				// 0 and cream 1, so its fade begins again from full cream.
				creamcolor.a = 1f;
				creamrender [i].color = creamcolor;
				if (i == 0)
					listner.SendMessage ("ColorReset");
				if (i == 1)
					listner2.SendMessage ("ColorReset");
				cream[i].SetActive(true);
				AppController.cream=true;
			}
		}
		// Same steps for the hand cleaner, so both tools can trigger in one call.
		for (int i=0; i < 2; i++) {
			if(handcleaner.GetComponent<Collider2D>().bounds.Intersects(cream[i].GetComponent<Collider2D>().bounds))
			{
				if(AppController.IsSound)
				{
					GetComponent<AudioSource>().Play ();
					
				}
				creamcolor = new Color (creamrender [i].color.r, creamrender [i].color.g, creamrender [i].color.b, creamrender [i].color.a);
				creamcolor.a = 1f;
				creamrender [i].color = creamcolor;
				if (i == 0)
					listner.SendMessage ("ColorReset");
				if (i == 1)
					listner2.SendMessage ("ColorReset");
				cream[i].SetActive(true);
				AppController.cream=true;
			}
		}
	}
	public void MessageReceived2 () {
		
	}
}
