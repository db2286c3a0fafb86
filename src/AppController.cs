using UnityEngine;
using UnityEngine;

/// <summary>
/// Static state shared by all scenes; it lasts across scene loads and is reset by hand in
/// playagainbtn.
/// </summary>
public class AppController : MonoBehaviour {
	
	//these variables will keep record of selected stickers,texture and other stuff.
	//max no of fingers can be used is 10

	//hand selected
	public static int handSelected = 1;

	//if the sticker is attached to finger
	public static bool[] isSticker = new bool[10];

	//path of the sticker attached to finger
	public static string[] paths = new string[10];

	//if the texture is attached to finger
	public static bool[] isTextured = new bool[10];

	//path of the texture attached to finger
	public static string[] texturepath = new string[10];

	//inAppCoins
	public static int inAppCoinsAdded;

	//textureimages
	public static Texture2D[] fingertexture = new Texture2D[10];

	public static Color injurycolor;

	/// <summary>
	/// A wound slot is plated once sunnyplastactivation puts its plaster on; woundchk clears it.
	/// </summary>
	public static bool[] isplated = new bool[4];

	//gemstone selected
	public static int gemstoneselected = -1;

	//flower selected
	public static int flowerselected = -1;

	//bow selected
	public static int bowselected = -1;
	
	//finger selected
	public static int fingerselected = -1;

	//button selected
	public static int btnchk;

	//sticker selected
	public static int stickerselected = -1;

	//nail selected
	public static int nailselected = 1;

	// transparent texture selected
	public static int transparenttexture = -1;

	/// <summary>
	/// isColored is reset on replay together with the selections.
	/// </summary>
	public static bool isColored;
    public static bool rateUSDialogueOn = false;

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	//Function to scale the width from default
	public static float getMWidth(float pWidth)
	{
		
		// Turns a size in a 1280-wide layout into screen pixels; on a 1920-wide screen, 640
		// becomes (640*100/1280)/100*1920 = 960.
		float realWidth = (pWidth * 100) / 1280;
		return ((realWidth / 100) * Screen.width);
	}
	
	//Function to scale the height from default
	public static float getMHeight(float pHeight)
	{
		
		// Same mapping for height against a 720-high layout; 360 on a 1080-high screen becomes
		// 540.
		float realHeight = (pHeight * 100) / 720;
		return ((realHeight / 100) * Screen.height);
	}

	//Function to scale the width from device to default
	public static float getRWidth(float pWidth)
	{
		// The reverse of getMWidth: 960 pixels on a 1920-wide screen gives 640 in the 1280 layout.
		float realWidth = (pWidth * 100) / Screen.width;
		return ((realWidth / 100) * 1280);
	}
	
	//Function to convert device specific height to default
	public static float getRHeight(float pHeight)
	{
		float realHeight = (pHeight * 100) / Screen.height;
		return ((realHeight / 100) * 720);
	}

    public static bool isCached = false;

	public static bool tapchk = false;

	public static bool IsSound = true;
	public static bool IsMusic = true;
    public static bool cream = false;
	public static bool isbubble = false;

	/// <summary>
	/// Lowercase isscroller is the flag the pickers use; isScroller below is a separate field.
	/// </summary>
	public static bool isscroller = false;
	//
	//Chartboost 
	//
	public static bool showCB = false;
	public static bool chartBoostMainMenu = false;
	public static bool chartBoost = false;
	public static bool isScroller = false;
	public static bool isDialogue = false;
	public static bool showPurchaseDialogue = false;
	/// <summary>
	/// Zero means not bought; any other value lifts all item locks.
	/// </summary>
	public static int isPurchased = 0;
	//
	//UNLOCK
	//
	public static int gamePlayed = 0;
	/// <summary>
	/// Number of games still needed, set for the purchase dialogue when a locked item is tapped.
	/// </summary>
	public static int toPlay = 1;
	public static bool isEating = false;
}
