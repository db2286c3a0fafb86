using UnityEngine;

/// <summary>
/// Paints or erases the selected finger's shared texture with a brush texture (dummyTexture)
/// wherever the touch lands on this sprite.
/// </summary>
public class AppearDisappearSpirite : MonoBehaviour
{
	public enum ACTION
	{
		APPEAR,
		DISAPPEAR
	}

	public enum WORK_ON
	{
		CLICK,
		DRAG
	}

	public ACTION action = ACTION.DISAPPEAR;
	public WORK_ON workOn;
	public Texture2D dummyTexture1;
	public Texture2D dummyTexture2;
	private Texture2D dummyTexture;
	private Sprite originalSprite;
	private Texture2D originalSpriteTexture;
	private Texture2D maskedSpriteTexture;
	/// <summary>
	/// Unused transparent colour.
	/// </summary>
	private Color color = new Color (0f, 0f, 0f, 0f);
	private Color colorPixel;
	private Vector2 rectPositionMin;
	private Vector2 touchPos;
	private Color spritecolor;
	private float newAlphaVelue;
	public Texture2D[] textureArray;
	public Color[] nailColors;
	private Color nailColor;
	private bool isNailColor;
	private bool detected;
	// Use this for initialization
	void Start ()
	{
		CreateDummySprite ();
		// Starts with nail colour 0; nailColors must not be empty.
		SelectColor (0);

		Vector3 objInScreenSpace = Camera.main.WorldToScreenPoint (transform.position);
		Vector2 objPositionInScreenSpace = new Vector2 (objInScreenSpace.x, objInScreenSpace.y);
		// Bottom-left corner of the finger texture in screen pixels, centred on this object;
		// touches are measured from here.
		rectPositionMin = new Vector2 (
			objPositionInScreenSpace.x - AppController.getMWidth (AppController.fingertexture [AppController.fingerselected - 1].width) / 2,
			objPositionInScreenSpace.y - AppController.getMHeight (AppController.fingertexture [AppController.fingerselected - 1].height) / 2);

		// APPEAR paints at full alpha, DISAPPEAR writes alpha 0.
		switch (action) {
		case ACTION.APPEAR:
			newAlphaVelue = 1f;
			break;
		case ACTION.DISAPPEAR:
			newAlphaVelue = 0f;
			break;
		}
	}

	/// <summary>
	/// Switches the brush to pattern mode: pixels come from textureArray[indexNo] and dummyTexture2
	/// is the brush.
	/// </summary>
	private void SelectTexture (int indexNo)
	{
		dummyTexture = dummyTexture2;
		originalSpriteTexture = textureArray [indexNo];
		isNailColor = false;
	}

	private void SelectColor (int indexNo)
	{
		nailColor = nailColors [indexNo];
		isNailColor = true;
		// btnchk 10 selects the first brush and 12 the second; any other value leaves the brush as
		// it was.
		if (AppController.btnchk == 10) {
			dummyTexture = dummyTexture1;
		} else if (AppController.btnchk == 12) {
			dummyTexture = dummyTexture2;
		}
	}

	/// <summary>
	/// Replaces the sprite with a writable copy; for APPEAR every pixel starts transparent.
	/// </summary>
	private void CreateDummySprite ()
	{
	
		originalSprite = GetComponent<SpriteRenderer> ().sprite;
		originalSpriteTexture = originalSprite.texture;

		int originalSpriteWidth = originalSpriteTexture.width;
		int originalSpriteHeight = originalSpriteTexture.height;

		maskedSpriteTexture = new Texture2D (originalSpriteWidth, originalSpriteHeight, TextureFormat.ARGB32, false);
		Color[] tempMaskColor = originalSprite.texture.GetPixels (0, 0, originalSpriteWidth, originalSpriteHeight);


		if (action == ACTION.APPEAR) {
			for (int i = 0; i < tempMaskColor.Length; i++) {
				tempMaskColor [i].a = 0f;
			}
		}
		maskedSpriteTexture.SetPixels (tempMaskColor);
		maskedSpriteTexture.Apply ();
		// Pivot is centred at 100 pixels per unit, matching the sprites built in EatIt and
		// fingerhandler.
		GetComponent<SpriteRenderer> ().sprite = Sprite.Create (maskedSpriteTexture, originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
	}	

	// Update is called once per frame
	void Update ()
	{
		// Painting runs only while AppController.isColored is set.
		if (AppController.isColored) {
			
			if (Utility.isTouched()) {
				
				
				touchPos = Utility.getPositionVector2 ();
				// CLICK mode paints once per touch; detected blocks repeats until the touch ends.
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && (int)workOn == (int)WORK_ON.CLICK && !detected) {
					
					

					Collider2D[] colliders = Physics2D.OverlapPointAll (touchPos);
					//Look through all the colliders the our mouse pointer collides with
					for (int i = 0; i < colliders.Length; i++) {
						//Check for our required collider (collider of the gameobject this script is attached to)
						if (colliders [i] == GetComponent<Collider2D> ()) {
							// Input.mousePosition is used rather than touchPos because EatIt works
							// in screen pixels, not world units.
							EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
							detected = true;
							//break out of loop, this way we don't end up eating multiple objects, only the frontmost one
							break;	
						}
					}
				} else if (Utility.getTouched_Phase2D (0) == TouchPhase.Moved && workOn == WORK_ON.DRAG) {
					Collider2D[] colliders = Physics2D.OverlapPointAll (touchPos);
										//Look through all the colliders the our mouse pointer collides with
					for (int i = 0; i < colliders.Length; i++) {
						//Check for our required collider (collider of the gameobject this script is attached to)
						if (colliders [i] == GetComponent<Collider2D> ()) {
							// The brush sound plays while painting, without restarting.
							if (AppController.IsSound && !GetComponent<AudioSource> ().isPlaying) {
								GetComponent<AudioSource> ().Play ();
							}
							EatIt (new Vector2 (Input.mousePosition.x, Input.mousePosition.y));
							detected = true;
							//break out of loop, this way we don't end up eating multiple objects, only the frontmost one
							break;	
						}
					}
					
				} else if ((Utility.getTouched_Phase2D (0) == TouchPhase.Ended || Utility.getTouched_Phase2D (0) == TouchPhase.Canceled)) {
					if (detected) {
						detected = false;
					}
				}
			} else {
				detected = false;
			}
		}
	}

	/// <summary>
	/// Stamps the brush centred on the touch; only brush pixels with alpha exactly 1 inside the
	/// texture are written.
	/// </summary>
	void EatIt (Vector2 touchPos)
	{
		switch (action) {
		case ACTION.APPEAR:
			Vector2 inputPosFromRect = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < dummyTexture.width; i++) {
				for (int j = 0; j < dummyTexture.height; j++) {
					// x goes back to layout units through getRWidth and y through getRHeight.
					Vector2 tempPosition = new Vector2 (AppController.getRWidth (inputPosFromRect.x) - dummyTexture.width / 2 + i, AppController.getRHeight (inputPosFromRect.y) - dummyTexture.height / 2 + j);
					// The first row and column count.
					if (dummyTexture.GetPixel (i, j).a == 1 && 
					(tempPosition.x < AppController.fingertexture[AppController.fingerselected-1].width && tempPosition.x >= 0) &&
					(tempPosition.y < AppController.fingertexture[AppController.fingerselected-1].height && tempPosition.y >= 0) ) 
					{
						if (isNailColor == false) {
							// CeilToInt picks the pixel; 12.3 maps to 13.
							colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (tempPosition.x), Mathf.CeilToInt (tempPosition.y));
						} 
						else {
							colorPixel = nailColor;
						}

						// Transparent source pixels are skipped so patterns leave gaps unpainted.
						if (colorPixel.a != 0) {
							AppController.fingertexture[AppController.fingerselected-1].SetPixel (Mathf.CeilToInt (tempPosition.x), Mathf.CeilToInt (tempPosition.y), colorPixel);
						}
					}
				}
			}

			// Sprite is rebuilt from the shared finger texture so this object shows what was
			// painted; the one it replaces is destroyed.
			Destroy (GetComponent<SpriteRenderer> ().sprite);
			GetComponent<SpriteRenderer> ().sprite = Sprite.Create (AppController.fingertexture[AppController.fingerselected-1], originalSprite.rect, new Vector2 (0.5f, 0.5f), 100);
			AppController.fingertexture[AppController.fingerselected-1].Apply ();
			break;

		case ACTION.DISAPPEAR:
			inputPosFromRect = new Vector2 (touchPos.x - rectPositionMin.x, touchPos.y - rectPositionMin.y);
			for (int i = 0; i < dummyTexture.width; i++) {
				for (int j = 0; j < dummyTexture.height; j++) {
					Vector2 tempPosition = new Vector2 (AppController.getRWidth (inputPosFromRect.x) - dummyTexture.width / 2 + i, AppController.getRHeight (inputPosFromRect.y) - dummyTexture.height / 2 + j);
					if (dummyTexture.GetPixel (i, j).a == 1 && 
						(tempPosition.x < AppController.fingertexture[AppController.fingerselected-1].width && tempPosition.x >= 0) &&
						(tempPosition.y < AppController.fingertexture[AppController.fingerselected-1].height && tempPosition.y >= 0) )
					{
						if (isNailColor == false) {
							colorPixel = originalSpriteTexture.GetPixel (Mathf.CeilToInt (tempPosition.x), Mathf.CeilToInt (tempPosition.y));
						} 
						else colorPixel = nailColor;
						// Writes only pixels whose alpha differs, keeping the source colour's RGB.
						if (colorPixel.a != newAlphaVelue) 
						{
							colorPixel.a = newAlphaVelue;
							AppController.fingertexture[AppController.fingerselected-1].SetPixel (Mathf.CeilToInt (tempPosition.x), Mathf.CeilToInt (tempPosition.y), colorPixel);
						}
					}
				}
			}
			AppController.fingertexture[AppController.fingerselected-1].Apply ();
			break;
		}
	}
}
