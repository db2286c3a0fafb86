using UnityEngine;

/// <summary>
/// Touch and ad helpers shared by the scripts. Touches are read in world space through
/// Camera.main; ads go through the Chartboost SDK.
/// </summary>
public static class Utility {

	// A finger is on the screen.
	public static bool isTouched () {
		return Input.touchCount > 0;
	}

	// The first touch's position in the world.
	public static Vector2 getPositionVector2 () {
		Vector3 wp = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
		return new Vector2 (wp.x, wp.y);
	}

	// Touch n's phase; with no such touch, Canceled, so that a caller may ask every frame.
	public static TouchPhase getTouched_Phase2D (int n) {
		if (Input.touchCount > n) {
			return Input.GetTouch (n).phase;
		}
		return TouchPhase.Canceled;
	}

	// A single touch began this frame on this collider, among those of every layer.
	public static bool isClicked_2D (Collider2D collider) {
		return isClicked_2Dlayer (collider, -1);
	}

	// A single touch began this frame on this collider, among those in the layer mask.
	public static bool isClicked_2Dlayer (Collider2D collider, LayerMask layer) {
		return Input.touchCount == 1 && Input.GetTouch (0).phase == TouchPhase.Began && collider == Physics2D.OverlapPoint (getPositionVector2 (), layer);
	}

	public static void ShowAds (ChartboostSDK.CBLocation location) {
		ChartboostSDK.Chartboost.showInterstitial (location);
	}

	public static void CacheInterStitial () {
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}
}
