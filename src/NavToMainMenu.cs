/*
 * When this object's collider is clicked and no dialogue is open, resets the shared AppController
 * selections and flags to their menu defaults, shows an ad at the main-menu location and loads
 * scene index 1.
 */
using UnityEngine;

public class NavToMainMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		if (Utility.isClicked_2D (GetComponent<Collider2D> ()) && AppController.isDialogue == false) 
		{
			AppController.chartBoostMainMenu=true;
			AppController.btnchk=-1;
			AppController.gemstoneselected = -1;
			AppController.flowerselected=-1;
			AppController.bowselected  = -1;
			AppController.fingerselected  = -1;
			AppController.stickerselected  = -1;
			// Set to 1 rather than -1 because other scripts index arrays with nailselected-1, and
			// 1 maps to index 0.
			AppController.nailselected = 1;
			AppController.transparenttexture=-1;
			AppController.isColored = false;
			// Clears per-slot flags for indices 0 to 9, so both arrays need at least ten entries.
			for (int i=0; i < 10; i++) {
				AppController.isSticker[i]=false;
				AppController.isTextured[i]=false;
			}
			Utility.ShowAds(ChartboostSDK.CBLocation.MainMenu);
			Application.LoadLevel(1);
		}
	}
}
