/*
 * Shows an ad at the location picked by CallTypeName in the Inspector every time the object
 * becomes enabled.
 */
using UnityEngine;

public class ChartBoostEnd : MonoBehaviour {
	
	public CallType CallTypeName;

	public enum CallType{Static,GameLoopEnd};

	// Use this for initialization
	void Awake () {

	}
	void Start(){
	}
	/// <summary>
	/// OnEnable runs on each activation, so re-enabling the object shows again.
	/// </summary>
	void OnEnable(){
		
		if (CallTypeName == CallType.GameLoopEnd) {
			Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
		}

		else if(CallTypeName == CallType.Static){
			Utility.ShowAds(ChartboostSDK.CBLocation.Static);
		}
	}
}
