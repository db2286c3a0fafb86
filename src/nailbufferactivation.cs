/*
 * Swaps the generic buffer for a finger's buffer: overlapping nailbuffers[i] hides
 * nailbufferactivated and shows that buffer, once per index.
 */
using UnityEngine;

public class nailbufferactivation : MonoBehaviour {
	
	public GameObject[] nailbuffers;
	public GameObject nailbufferactivated;
	int[] chk = new int[10];
	bool set=true;
	// Use this for initialization
	void Start () {
		// chk[i]==i marks index i done; default zeros would already mark index 0, so 22 leaves it
		// open.
		chk[0]=22;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void MessageReceived () {
		for (int i=0; i < 10; i++) {
			if (nailbufferactivated.GetComponent<Collider2D> ().bounds.Intersects (nailbuffers [i].GetComponent<Collider2D> ().bounds)  && chk[i]!=i) {
				chk[i]=i;
				nailbufferactivated.SetActive(false);
				nailbuffers[i].SetActive(true);
			}
		}
	}
	public void MessageReceived2 () {
		
	}
}
