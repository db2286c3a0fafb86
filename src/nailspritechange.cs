/*
 * Loads nail sprites from Resources as path plus shape number, a slash and the nail index, using
 * shape 1 in Awake; changeSprite reloads them for another shape.
 */
using UnityEngine;

public class nailspritechange : MonoBehaviour {
	public GameObject[] nails;
	SpriteRenderer[] nailsRender = new SpriteRenderer[10];
	public string path;
	void Awake(){
		for (int i = 0; i < nails.Length; i++) {
			nailsRender [i] = nails [i].GetComponent<SpriteRenderer> ();
			nailsRender [i].sprite = Resources.Load <Sprite> (path + "1/" + i);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void changeSprite(int nailnumber) {
		for (int i = 0; i < 10; i++) {
			// For example, shape 3 and nail 0 load path + "3/0".
			nailsRender [i].sprite = Resources.Load <Sprite> (path + nailnumber + "/" + i);
		}
	}
}
