/*
 * Caches an interstitial ad only while AppController.isCached is false, then sets it.
 */
using UnityEngine;

public class ChartBoostCall : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		if (!AppController.isCached) {
			AppController.isCached = true;
			Utility.CacheInterStitial ();
		} 
	}

}
