/*
 * Creates the shared per-finger paint textures and shows the selected one. Awake fills every
 * AppController.fingertexture slot with a transparent texture sized to the nail polish sprite;
 * each OnEnable builds a sprite from the selected finger's texture and shows or hides its saved
 * sticker and texture overlays loaded from Resources.
 */
using UnityEngine;

public class fingerhandler : MonoBehaviour {
	
	public GameObject[] scrollers			;
	public GameObject spritechanger;
	public GameObject nailPolish;
	public GameObject transparentsprite;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	void Awake()
	{
		originalSprite = nailPolish.GetComponent<SpriteRenderer> ().sprite;
		originalSpriteTexture = originalSprite.texture;
		
		int originalSpriteWidth = originalSpriteTexture.width;
		int originalSpriteHeight = originalSpriteTexture.height;
		// Each slot gets its own new Texture2D; colors come from the polish sprite but alpha is
		// zeroed, so nothing shows until painted.
		for (int i=0; i < AppController.fingertexture.Length; i++) {
			AppController.fingertexture[i] = new Texture2D (originalSpriteWidth, originalSpriteHeight, TextureFormat.ARGB32, false);
			Color[] tempMaskColor = originalSpriteTexture.GetPixels (0, 0, originalSpriteWidth, originalSpriteHeight);
			
			for (int j = 0; j < tempMaskColor.Length; j++) {
				tempMaskColor [j].a = 0f;
			}
			
			AppController.fingertexture[i].SetPixels (tempMaskColor);
			AppController.fingertexture[i].Apply ();
		}
	}
	void OnEnable () {
		// fingerselected must be at least 1 here because it is used as a 1-based index.
		nailPolish.GetComponent<SpriteRenderer> ().sprite = Sprite.Create (AppController.fingertexture [AppController.fingerselected - 1], originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
		if(AppController.isSticker[AppController.fingerselected-1]==true)
		{
			spritechanger.SetActive(true);
			// paths and texturepath share that index, one Resources path per finger.
			spritechanger.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(AppController.paths[AppController.fingerselected-1]);
		}
		else{
			spritechanger.SetActive(false);
		}
		
		if(AppController.isTextured[AppController.fingerselected-1]==true)
		{
			transparentsprite.SetActive(true);
			transparentsprite.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(AppController.texturepath[AppController.fingerselected-1]);
		}
		else{
			transparentsprite.SetActive(false);
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Forced on every frame while this object is active, overriding any script that turned
		// them off.
		for (int i=0; i < scrollers.Length; i++) {
			scrollers[i].GetComponent<Collider2D>().enabled=true; 
		}
	}
}
