/*
 * Two-stage click: the first click fires both animation triggers and plays a sound; any later
 * click hides this object and activates nailcutter.
 */
using UnityEngine;

public class nailcutteractivation : MonoBehaviour {
	private Animator nailanimation;
	public GameObject nailcutter;
	public GameObject nail;
	private Animator nailanimator;
	/// <summary>
	/// Click count; zero means the animations have not started.
	/// </summary>
	int i;
	void Awake()
	{
		nailanimation = GetComponent<Animator>();
		nailanimator = nail.GetComponent<Animator>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && i==0) {
			i++;
			nailanimation.SetTrigger("start");
			if(AppController.IsSound)
			{
				GetComponent<AudioSource>().Play ();
				
			}
			nailanimator.SetTrigger("start2");
			
		} else if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && i >0) {
			gameObject.SetActive(false);
			nailcutter.SetActive(true);
		}
	}
}
