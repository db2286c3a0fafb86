using UnityEngine;

public class CallAdMobInter : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		// An ad shows only when the previous scene set showCB.
		if (AppController.showCB) {
			Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
		}

	}
}
