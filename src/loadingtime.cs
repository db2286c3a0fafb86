/*
 * Waits five seconds after the scene starts, then loads scene index 1.
 */
using UnityEngine;
using System.Collections;

public class loadingtime : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	StartCoroutine(WaitAndPrint(5.0f));
	}

	private IEnumerator WaitAndPrint (float waitTime){
		
			yield return new WaitForSeconds(waitTime);
		Application.LoadLevel (1);
		
	}
}
