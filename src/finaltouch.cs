using UnityEngine;

/// <summary>
/// Finish button: locks all ten fingers, shows the end-of-round ad, then the end scene.
/// </summary>
public class finaltouch : MonoBehaviour {

	public GameObject endscene;                // endscene variables
	public GameObject design;
	public GameObject btnz;
	public GameObject[] fingers;
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (GetComponent<Collider2D> ())) {
			for(int i=0;i<10;i++)
			{
				// Ten fingers are expected, and the loop throws if fewer are set.
				fingers[i].GetComponent<Collider2D>().enabled=false;
			}
			// A finished design counts as a game played, which unlocks items.
			AppController.gamePlayed++;
			Utility.ShowAds(ChartboostSDK.CBLocation.GameLoopEnd);
			design.SetActive(false);
			endscene.SetActive(true);
			btnz.SetActive(true);
			
		}
	}
}
