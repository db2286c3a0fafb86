using UnityEngine;

/// <summary>
/// The game music object, GamePlayM: the first copy is kept across scene loads and plays while
/// music is on; a later copy destroys itself. Audio destroys it and clears AudioBegin.
/// </summary>
public class SoundInit : MonoBehaviour {

	public static bool AudioBegin = false;

	void Awake () {
		if (!AudioBegin) {
			AudioBegin = true;
			gameObject.name = "GamePlayM";
			DontDestroyOnLoad (gameObject);
			if (AppController.IsMusic) {
				GetComponent<AudioSource> ().Play ();
			}
		} else {
			Destroy (gameObject);
		}
	}
}
