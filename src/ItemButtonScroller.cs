using UnityEngine;

public class ItemButtonScroller : MonoBehaviour
{
	/* User variables*/
	/*The GUI skin which is used as reference for style of each item or image of the button.
     * (Images) i.e Item Button style images should be assigned to the style.normal.background
     * */
	public GUISkin optionsSkin;
	
	/*The style for the item that is selected. Images that are assigned to the normal.bacground
     are used for the background of the selected item. These images are resizable.*/
	public GUIStyle rowSelectedStyle;

	//locker settings
	public int lockerId;

	public int scrollerId;

	/*Primary orientation from the below mentioned values*/
	public ORIENTATION orientation = ORIENTATION.VERTICAL;
	
	/*Position of the item list from the top left of the screen*/
	public Vector2 windowPosition;
	
	/* Size of the box that contains the list of items*/
	public Vector2 windowSize;
	
	/*Padding for list from the windowSize sides*/
	public Vector2 listPadding;
	
	/*Margin between consecuitive items*/
	public Vector2 buttonMargin;
	
	/*Set the factor by which the normal size of the button Default images to be scaled by*/
	public float itemSizeFactor = 1;
	
	/*Position of the ScrollBar Default value is above the top of the list*/
	public Vector2 scrollBarPosition;
	
	/*The time between the finger being released and velocity hitting 0.*/
	public float inertiaDuration = 0.75f;
	
	/*The gamobject which is a listener for the function implemented when a button is clicked.*/
	public GameObject listener;
	
	/*Number of items to be arranged in parallel maximum numbers of items that can be accomadated in a single row/column.
     * e.g Primary orientation is vertical, then if you enter parallel items as 2, then two items will be sidewise on every level.
     * */
	public int parallelItems = 1;

	public bool isItemsLock = false;

	/*The index of item selected by the player. Default value is -1*/
	private int selectedItemIndex = -1;
	
	/*The total number of items in the list*/
	private int totalItems;
	
	/*Velocity at which the list is moving*/
	private float scrollVelocity;
	
	/*Time at which player released its finger from the touchPad*/
	private float timeTouchPhaseEnded;
	
	/*the distance between the current touch position and the last touch position*/
	private float previousDelta;
	
	public enum ORIENTATION
	{
		VERTICAL,
		HORIZONTAL
	};
	
	private int direction;
	
	
	/*Tells the no of parallel items input va user in the respective orientation axis*/
	private Vector2 itemsIn_axis;

	/*Tells about the size of the items of the list after resizing based on device screen*/
	private Vector2 itemSize;

	/*The window rect class*/
	private Rect windowRect;
	
	/*Visible size of the list according to screen size*/
	private Vector2 listVisibleInWindowSize;
	
	
	/*All the rectangles for the buttons in the current level*/
	private Rect rBtn;

	//lock rect
	private Rect rLock;
	
	//lock array
	private int[] lockedItemArray;
	
	// Use this for initialization
	void Start ()
	{
		/*Total number of elements in the custom style array*/
		if (isItemsLock) {
			// When items can lock, the last custom style is the padlock image, not an item.
			totalItems = optionsSkin.customStyles.Length - 1;
			//lock array
			lockedItemArray = (int[])UnlockedArray.ItemsList[lockerId];
		} else {
			totalItems = optionsSkin.customStyles.Length;
		}
		
		// Every item is sized from the first style's background, so all item images should be the
		// same size.
		itemSize.x = AppController.getMWidth (optionsSkin.customStyles [0].normal.background.width);
		itemSize.y = AppController.getMHeight (optionsSkin.customStyles [0].normal.background.height);

		itemSize.x = (itemSize.x * itemSizeFactor);
		itemSize.y = (itemSize.y * itemSizeFactor);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!AppController.isDialogue) {
			if (Input.touchCount == 1) {
				// Only one-finger input scrolls or selects; with more touches, or none, the else
				// branch runs the inertia.
				Touch touch = Input.touches [0];
				bool isTouchInsideList = IsTouchInsideList (touch.position);
				
				// A tap records the item under the finger and stops any coasting.
				if (touch.phase == TouchPhase.Began && isTouchInsideList) {
					Debug.Log ("Comingnsdkj");
					selectedItemIndex = TouchToRowIndex (touch.position);
					previousDelta = 0;
					scrollVelocity = 0;
				} else if (touch.phase == TouchPhase.Canceled || !isTouchInsideList) {
					selectedItemIndex = -1;
					previousDelta = 0;
				}
				else if (touch.phase == TouchPhase.Moved && isTouchInsideList) {
					if (orientation == ORIENTATION.VERTICAL) {
						// Moves above 5 pixels count as a drag and cancel the selection, so a
						// slightly shaky tap still selects.
						if (touch.deltaPosition.y > 5f || touch.deltaPosition.y < -5f) {
							selectedItemIndex = -1;
							previousDelta = touch.deltaPosition.y;
							scrollBarPosition.y += touch.deltaPosition.y;
						}
						
						if (touch.deltaPosition.y == 0) {
							// direction ranks the last drag speed from -3 to 3 using the
							// thresholds 20 and 70; 20 and -20 fall in the band above.
							direction = 0;
						}
						
						if (touch.deltaPosition.y < 20) {
							if (touch.deltaPosition.y > 0) {
								direction = 1;
							}
						}
						
						if (touch.deltaPosition.y >= 20) {
							direction = 2;
						}
						
						if (touch.deltaPosition.y > 70) {
							direction = 3;
						}
						
						if (touch.deltaPosition.y < 0) {
							if (touch.deltaPosition.y > -20) {
								direction = -1;
							}
						}
						
						if (touch.deltaPosition.y <= -20) {
							direction = -2;
						}
						
						if (touch.deltaPosition.y < -70) {
							direction = -3;
						}
					}else {
						if (touch.deltaPosition.x > 5f || touch.deltaPosition.x < -5f) {
							selectedItemIndex = -1;
							previousDelta = touch.deltaPosition.x;
							// In the horizontal list the sign is flipped, so a swipe to the left
							// scrolls forward.
							scrollBarPosition.x -= touch.deltaPosition.x;
						}
						
						if (touch.deltaPosition.x == 0) {
							direction = 0;
						}
						
						if (touch.deltaPosition.x < 20) {
							if (touch.deltaPosition.x > 0) {
								direction = 1;
							}
						}
						
						if (touch.deltaPosition.x >= 20) {
							direction = 2;
						}
						
						if (touch.deltaPosition.x > 70) {
							direction = 3;
						}
						
						if (touch.deltaPosition.x < 0) {
							if (touch.deltaPosition.x > -20) {
								direction = -1;
							}
						}
						
						if (touch.deltaPosition.x <= -20) {
							direction = -2;
						}
						
						if (touch.deltaPosition.x < -70) {
							direction = -3;
						}
					}
				}
				/*When player removers its finger*/
				else if (touch.phase == TouchPhase.Ended && isTouchInsideList) {	
					
					// Releasing with a selection still set means the finger never dragged, so it
					// counts as a click.
					if (selectedItemIndex > -1) {
						/*If player is selecing the button then Row is selected, This is for orientation also. 
		 * If orientation is HORIZONTAL then SELECTED column. 
		 * Called as FUNCTION ACCORDINGLY.*/
						Debug.Log("Player selected row " + selectedItemIndex);
						onItemClicked (selectedItemIndex);
						
						/*Default values set to 0 again*/
						scrollVelocity = 0;
						previousDelta = 0;
						direction = 0;
						selectedItemIndex = -1;
					} else {
						/*Velocity led to conversion of inertia values to be assigned to touch.delatTime*/
						scrollVelocity = (direction * (15)) / (touch.deltaTime);
						timeTouchPhaseEnded = Time.time;
					}
				}
			} else {
				/*Player is not producing the touch on screen*/
				selectedItemIndex = -1;
				finishMovement ();
			}
		}
	}
	
	void OnGUI ()
	{
		if (!AppController.isDialogue) {
			//*Size and position of the window to be displayed on screen*/
			windowRect = new Rect (AppController.getMWidth (windowPosition.x), AppController.getMHeight (windowPosition.y), AppController.getMWidth (windowSize.x), AppController.getMHeight (windowSize.y));
			
			/*Size of the list of buttons according to the device screen*/
			listVisibleInWindowSize = new Vector2 (windowRect.width - (2 * AppController.getMWidth (listPadding.x)), windowRect.height - (2 * AppController.getMHeight (listPadding.y)));
			
			/*Window to hold the list(of buttons)*/
			GUI.Window (scrollerId, windowRect, DoWindow, string.Empty, rowSelectedStyle);
			
		}
	}
	
	void DoWindow (int windowID)
	{
		/*Size and position of the scroller in the Window Rect*/
		Rect viewRect = new Rect (AppController.getMWidth (listPadding.x), AppController.getMHeight (listPadding.y), listVisibleInWindowSize.x, listVisibleInWindowSize.y);
		
		/*There is a restriction that parallelItems must be atleast 1*/
		if (parallelItems == 0) {
			parallelItems = 1;
		}
		
		//number of rows/columns as per orientation and parallelItems
		int rowsOrCols = 0;
		
		/*Variables for the case of Horizontal orientation*/
		int col = 0;
		int both = 0;
		
		/*Catering the primary orientation and parallelItems forthe total number of rows/columns*/
		if (totalItems % parallelItems == 0) {
			// Rounds up: 7 items with 2 per row need 4 rows.
			rowsOrCols = totalItems / parallelItems;
		}else {
			rowsOrCols = (totalItems / parallelItems) + 1;
		}
		
		/*Set the values for the consideration of X, Y axes respectively*/
		if (orientation == ORIENTATION.HORIZONTAL) {
			itemsIn_axis.x = rowsOrCols;
			itemsIn_axis.y = parallelItems;
		} else {
			itemsIn_axis.x = parallelItems;
			itemsIn_axis.y = rowsOrCols;
		}
		
		Rect rList;
		Vector2 sizeRequired;
		
		/*Size required in according to the number of items in the list*/
		sizeRequired.x = itemsIn_axis.x * (itemSize.x + AppController.getMWidth (buttonMargin.x));
		sizeRequired.y = itemsIn_axis.y * (itemSize.y + AppController.getMHeight (buttonMargin.y));
		
		rList = new Rect (0, 0, sizeRequired.x, sizeRequired.y);		/*Starting point is 0,0*/
		
		/*Scroll Bar position to use the vertical and horizontal scroll bars according to size of the window and the 
     size of the list being displayed (which in total can exceed the size of the window)*/
		scrollBarPosition = GUI.BeginScrollView (viewRect, scrollBarPosition, rList, false, false);	/*Alwayshow parameters: False, then start drawing buttons*/
		
		/*Rect of the button with respect to the View reference and the list's initial point*/
		rBtn = new Rect (AppController.getMWidth (buttonMargin.x), AppController.getMHeight (buttonMargin.y), itemSize.x, itemSize.y);
		
		/*lock rect*/
		if (isItemsLock) {			
			// Centres the padlock on the item, shifted by 40 and 60 layout units.
			rLock = new Rect (AppController.getMWidth(buttonMargin.x - 40) + rBtn.width/2, AppController.getMHeight(buttonMargin.y - 60) + rBtn.height/2, AppController.getMWidth(80), AppController.getMHeight(120));
		}

		/* set margin of Items in the list*/
		for (int itemIndex = 0; itemIndex < totalItems; itemIndex++) {
			//first redraw all the buttons
			
			/* Condition to instantiate the buttons only when 
             * the final button position exceeds the point from where the scroll bar lies and
             *  the starting point of the button is before the final point where the scroll bar resides
             * */
			if (rBtn.xMax >= scrollBarPosition.x && rBtn.xMin <= scrollBarPosition.x + viewRect.width) {
				bool isButtonClicked = false;
				
				//draw the current level
				isButtonClicked = GUI.Button (rBtn, string.Empty, optionsSkin.customStyles [itemIndex]);


				//lock button
				if (AppController.isPurchased == 0) {
					if (isItemsLock) {
						if (checkUnlockButtonState(itemIndex)) {
							isButtonClicked = GUI.Button (rLock, string.Empty, optionsSkin.customStyles [optionsSkin.customStyles.Length-1]);
						}
					}
				}
			}
			
			/*Logic to move the button to next position*/
			
			/*Both refers to the one button in the list of all items,
             * both/parallelitems gives the level that we are in,
             * both%parallelItems gives the position of that level
             * */
			both = (int)(itemIndex % itemsIn_axis.x);	
			col = (int)(itemIndex / itemsIn_axis.x);
			
			// Uses itemsIn_axis.x as the row width, so in horizontal mode the items flow across
			// the rows and not down the columns.
			if (both < itemsIn_axis.x - 1) {
				rBtn.x += (itemSize.x + AppController.getMWidth (buttonMargin.x));
				if (isItemsLock) {
					rLock.x += (itemSize.x + AppController.getMWidth (buttonMargin.x));
				}
			} else {
				rBtn.x = AppController.getMWidth (buttonMargin.x);
				rBtn.y += (itemSize.y + AppController.getMHeight (buttonMargin.y));
				if (isItemsLock) {
					rLock.x = AppController.getMWidth (buttonMargin.x - 40) + rBtn.width / 2;
					rLock.y += (itemSize.y + AppController.getMHeight (buttonMargin.y));
				}
			}
		}
		
		GUI.EndScrollView ();
		
	}
	
	/*Function to find the row/column (according to orientation) on touch Position*/
	int TouchToRowIndex (Vector2 touchPos)
	{
		
		int selectedRowIndex = -1;
		int selectedColIndex = -1;
		
		/*The height minus the screen height gives y position in pixels from the top of the screen*/
		float pos_y = (Screen.height - touchPos.y);
		
		/*Taking action accoding to the scrolling action*/
		pos_y += scrollBarPosition.y;
		
		/*This shows the row/col for row	*/
		pos_y -= (AppController.getMHeight (windowPosition.y));
		pos_y -= (AppController.getMHeight (listPadding.y));
		
			//relative size of each item when including the button size and the buttom margin in its height for the next row,
			//gives the level of the row touched
			selectedRowIndex = Mathf.FloorToInt (pos_y / (itemSize.y + AppController.getMHeight (buttonMargin.y)));
		
		float pos_x = touchPos.x;
		pos_x += scrollBarPosition.x;
		pos_x -= (AppController.getMWidth (windowPosition.x));
		pos_x -= (AppController.getMWidth (listPadding.x));
		
		selectedColIndex = Mathf.FloorToInt (pos_x / (itemSize.x + AppController.getMWidth (buttonMargin.x)));
		
		/*Array out of bounds exception checker*/
		selectedRowIndex = Mathf.Min (selectedRowIndex, (int)itemsIn_axis.y - 1);
		selectedColIndex = Mathf.Min (selectedColIndex, (int)itemsIn_axis.x - 1);
		
		// Row-major index, e.g. row 2, col 1 with 3 per row gives 7. The empty cells of a short last
		// row select nothing.
		int index = selectedRowIndex * (int)itemsIn_axis.x + selectedColIndex;
		return index < totalItems ? index : -1;
	}
	
	
	/*Function to detect whether the touch is in list or not*/
	bool IsTouchInsideList (Vector2 touchPos)
	{
		Vector2 pos;
		
		/*Both modes work on the same principle*/
		if (orientation == ORIENTATION.VERTICAL) {
			// Both branches are the same; only the y flip is needed.
			pos = new Vector2 (touchPos.x, (Screen.height - touchPos.y));
		} else {
			pos = new Vector2 (touchPos.x, (Screen.height - touchPos.y));
		}
		
		Rect rListInView = new Rect (AppController.getMWidth (listPadding.x) + windowRect.x, AppController.getMHeight (listPadding.y) + windowRect.y, listVisibleInWindowSize.x, listVisibleInWindowSize.y);
		
		return rListInView.Contains (pos);
	}
	
	/*the sequence of next actions assigned to the clicked/selected button*/
	void onItemClicked (int itemIndex)
	{
		//do the call back here
		if (isItemsLock) {
			// A locked, unbought item opens the purchase dialogue and sets how many more games are
			// needed, e.g. needing 5 after 3 played gives 2.
			if (checkUnlockButtonState (itemIndex) & AppController.isPurchased == 0) {
				AppController.toPlay = lockedItemArray [itemIndex] - AppController.gamePlayed;
				AppController.showPurchaseDialogue = true;
			} else {
				// The listener must have IndexRecievedSuccess for lockable lists and IndexRecieved
				// for the others.
				listener.SendMessage ("IndexRecievedSuccess", itemIndex);
			}	
		} else {
			listener.SendMessage ("IndexRecieved", itemIndex);
		}
	}
	
	bool checkUnlockButtonState (int indexNumber)
	{
		// An item stays locked until gamePlayed reaches its threshold in the locker list.
		if (AppController.gamePlayed < lockedItemArray [indexNumber]) {
			//not unlock
			return true;
		} else {
			return false;
		}
	}

	void finishMovement ()	
	{
		//Inertia only when velocity of the list is not 0
		if (scrollVelocity != 0) {
			
			/*Time taken for inerita to change velocity from final velocity to 0*/
			float t = Time.time;
			// t is the fraction of inertiaDuration since release; Lerp clamps it, so the speed
			// reaches 0 at t = 1.
			t -= timeTouchPhaseEnded;
			t /= inertiaDuration;
			
			float v = Mathf.Lerp (scrollVelocity, 0, t);
			if (orientation == ORIENTATION.VERTICAL) {
				scrollBarPosition.y += v * Time.deltaTime;
			} else {
				scrollBarPosition.x -= v * Time.deltaTime;
			}
			
			// Coasting ends when the speed reaches 0, at t = 1.
			if (t >= 1) {
				/*Velocity of the list is 0 now*/
				scrollVelocity = 0;
			}
		}
	}
}
