using UnityEngine;

/// <summary>
/// Each frame shows only the background for the selected nail; bg needs five entries.
/// </summary>
public class bgactivation : MonoBehaviour {
	public GameObject[] bg;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		bg [AppController.nailselected-1].SetActive (true);
		for (int i=0; i<=4; i++) {
			if(i!=AppController.nailselected-1)
			{
				bg[i].SetActive(false);
			}
				}
	}
}
