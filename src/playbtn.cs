using UnityEngine;

public class playbtn : MonoBehaviour {

	/// <summary>
	/// Static flag: the first main-menu play of a run skips the ad, and later plays show one.
	/// </summary>
	public static bool secondTimeAds=false;
	public bool isMainMenu;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {
		if (!AppController.rateUSDialogueOn && Utility.isClicked_2D (GetComponent<Collider2D> ())){
			if (AppController.IsSound) {
				
			}
			if(isMainMenu){
			 if(secondTimeAds){
				Utility.ShowAds(ChartboostSDK.CBLocation.Static);
				}
			 secondTimeAds =true;
			}
			Application.LoadLevel(2);
		}
	}
}
