/*
 * Turns this sprite into a screenshot button. A single touch that begins on its collider hides the
 * sprite and the home and retry buttons, then saves a numbered PNG into a DCIM subfolder that
 * Awake creates if it is absent. Two seconds later it plays a sound if sound is on, shows the
 * buttons again and asks an Android Java helper to refresh the gallery for that file. The shot
 * counter is kept in PlayerPrefs under "ScreenShot", so file names carry on across runs.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ClickCamera : MonoBehaviour {

	public GameObject homeBtn;
	public GameObject retryBtn;
	Vector3 touchPosition3;
	Vector2 touchPosition2;

	/// <summary>
	/// Blocks further captures until the coroutine clears it.
	/// </summary>
	bool detected = false;

	string screenShotName = "MyHand";
	SpriteRenderer selfRenderer;
	int screenShotNumber = 0;
	string ssName;
	AndroidJavaObject playerActivityContext;
	AndroidJavaObject gallery;

	void Awake(){

		selfRenderer = this.GetComponent<SpriteRenderer>();
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		//getting the playeractivity context
		
		playerActivityContext = jc.GetStatic<AndroidJavaObject>("currentActivity");
		gallery = new AndroidJavaObject("com.garvavex.galleryupdate.GalleryUpdate");
		
		// Stores 0 on the first run or restores the saved counter, so names go MyHand0.png,
		// MyHand1.png and onward.
		if(!PlayerPrefs.HasKey("ScreenShot")){
			PlayerPrefs.SetInt("ScreenShot", screenShotNumber);
			PlayerPrefs.Save();
		}else{
			screenShotNumber = PlayerPrefs.GetInt("ScreenShot");
		}

		CreateFolder ();
	}

	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {
			
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				
				touchPosition3 = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				touchPosition2 = new Vector2 (touchPosition3.x, touchPosition3.y);
				
				if (gameObject.GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPosition2) && !detected) {
					detected = true;
					// The buttons are hidden before the capture request so they are left out of
					// the saved frame.
					Buttons(false);
					ssName = screenShotName+screenShotNumber+".png";
					
					Debug.Log("Camera Clicked "+ssName);
					Application.CaptureScreenshot("/../../../../DCIM/PrincessNailSalon/"+ssName);

					GalleryUpdate();

					// The counter moves on only after the request, and ssName is not changed again
					// while detected is true, so the coroutine still refreshes the file just
					// captured.
					screenShotNumber++;
					PlayerPrefs.SetInt("ScreenShot",screenShotNumber);
					PlayerPrefs.Save();
					
				}
				
			}
		}
	}

	void GalleryUpdate(){
		StartCoroutine (GalleryUpdateRoutine());
	}

	IEnumerator GalleryUpdateRoutine(){
		
		yield return new WaitForSeconds (2f);

		if (AppController.IsSound) {
			GetComponent<AudioSource>().Play();
		}
		
		Buttons(true);
		
		detected = false;
		
		gallery.CallStatic("GalleryRefresh", new object[]{playerActivityContext, Application.persistentDataPath+"/../../../../DCIM/PrincessNailSalon/"+ssName});
	}

	void CreateFolder(){

		if (Directory.Exists(Application.persistentDataPath+"/../../../../DCIM/PrincessNailSalon"))
		{
			Debug.Log("That path exists already.");
			return;
		}
		
		// Try to create the directory.

		Directory.CreateDirectory(Application.persistentDataPath+"/../../../../DCIM/PrincessNailSalon");

	}

	void Buttons(bool show){
		
		selfRenderer.enabled = show;
		homeBtn.SetActive (show);
		retryBtn.SetActive (show);
		
	}
}
