using UnityEngine;


public class changeLevel : MonoBehaviour {

	public int sceneNum;
	float counter = 0;
	
	public  float TimeDelay =5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	counter +=Time.deltaTime;
		// This fires every frame after the delay until the new scene replaces this one.
		if(counter>=TimeDelay){
			Application.LoadLevel(sceneNum);
		}
	}
}
