/*
 * Rebuilds a hand's per-finger display from AppController's shared arrays each time the object is
 * enabled. Stickers and transparent textures load from their stored resource paths where flagged,
 * and each stored finger texture becomes a sprite. Awake caches the renderers and clears the
 * stored finger textures, so it has to run before OnEnable. While no scroller is open, Update
 * turns the scrollers' colliders back on.
 */
using System.IO;
using UnityEngine;

public class handhandler : MonoBehaviour {
	public GameObject[] textures;
	public GameObject[] stickers;
	public GameObject[] scrollers;
	public GameObject[] transparenttexture;

	SpriteRenderer[] texturesrender = new SpriteRenderer[10];
	SpriteRenderer[] stickersrender = new SpriteRenderer[10];
	SpriteRenderer[] transparentrender = new SpriteRenderer[10];

	public Sprite textureSprite;

	void Awake() {
		// Indexes textures and transparenttexture by the stickers count, so both need at least
		// stickers.Length entries, and none may exceed 10.
		for (int i = 0; i < stickers.Length; i++) {
			AppController.fingertexture [i] = null;
			stickersrender [i] = stickers [i].GetComponent<SpriteRenderer> ();
			texturesrender [i] = textures [i].GetComponent<SpriteRenderer> ();
			transparentrender [i] = transparenttexture [i].GetComponent<SpriteRenderer> ();
		}
	}

	void OnEnable() {
		for (int i = 0; i < stickers.Length; i++) {
			if (AppController.isSticker [i]) {
				stickersrender [i].sprite = Resources.Load <Sprite> (AppController.paths [i]);
				stickersrender [i].transform.localScale = new Vector3 (0.3f, 0.3f, 0.0f);
			}
		}

		for (int i = 0; i < transparenttexture.Length; i++) {
			if (AppController.isTextured [i]) {
				transparentrender [i].sprite = Resources.Load <Sprite> (AppController.texturepath[i]);
				transparentrender [i].transform.localScale = new Vector3 (0.3f, 0.3f, 0.0f);
			}
		}

		for (int i = 0; i < textures.Length; i++) {
			texturesrender[i].sprite = Sprite.Create (AppController.fingertexture[i], textureSprite.rect, new Vector2 (0.5f, 0.5f), 100.0f);
			texturesrender[i].transform.localScale = new Vector3 (0.3f, 0.3f, 0.0f);
		}
	}
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.isscroller) {
			for (int i = 0; i < scrollers.Length; i++) {
				scrollers [i].GetComponent<Collider2D> ().enabled = true;
			}
		}
	}
}
