/*
 * When Escape is pressed and no dialogue is open, shows the rate-us dialogue while "RateUs" is 0,
 * and otherwise quits.
 */
using UnityEngine;

public class exit : MonoBehaviour {


	public GameObject rateUsDialogue;

	// Use this for initialization
	void Start () {
		// Seeding RateUs with 0 means the first Escape shows the dialogue.
		if (!PlayerPrefs.HasKey ("RateUs")) {
			PlayerPrefs.SetInt ("RateUs", 0);
			PlayerPrefs.Save ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if (!AppController.isDialogue &&
		    Input.GetKeyDown (KeyCode.Escape)) {
			if(PlayerPrefs.GetInt("RateUs")==0){
				rateUsDialogue.SetActive(true);
				AppController.rateUSDialogueOn = true;
			}
			else{
				Application.Quit ();
			}
			
		}
	}

}
