/*
 * On waking, destroys an object named GamePlayM if one exists, setting SoundInit.AudioBegin to
 * false first.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	// Use this for initialization
	void Awake ()
	{
		GameObject GamePlaySound = GameObject.Find ("GamePlayM");
		if (GamePlaySound) {
			SoundInit.AudioBegin = false;
			Destroy (GamePlaySound);
		}        
	}
	
	void Start () {}
	void Update () {}
}
