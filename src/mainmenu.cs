using UnityEngine;

public class mainmenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Back is ignored while a dialogue is up. The ad is asked for before the scene changes.
		if (!AppController.isDialogue) {
			if (Input.GetKey (KeyCode.Escape)) {
                Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
                
				Application.LoadLevel (1);
			}
		}
	}
}
