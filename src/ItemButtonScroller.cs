/*
 * Draws a scrollable IMGUI grid with one button per custom style in optionsSkin, and turns taps
 * into item indices that are sent to a listener object. Start sizes the cells from the first
 * style's background. OnGUI rebuilds windowRect and the visible area each frame, and Update's hit
 * tests read those values. Update handles mouse taps, single-touch drags and a decaying fling that
 * move scrollBarPosition. DoWindow lays out cells in the same order that TouchToItemIndex decodes.
 * In locked mode the last style is a padlock overlay, shown on items whose threshold is above the
 * games played while nothing is purchased.
 */
using UnityEngine;

public class ItemButtonScroller : MonoBehaviour
{


	/// <summary>
	/// In both orientations the lineCount lines run along the scroll axis and parallelItems sit
	/// across it.
	/// </summary>
	public enum ORIENTATION
	{
		VERTICAL,
		HORIZONTAL
	};
	public float inertiaDuration = 0.75f;	// How long does it take to slow down the scrolling
	public float itemSizeFactor = 1;
	/// <summary>
	/// Number of items across the scroll axis in each line; DoWindow turns 0 into 1.
	/// </summary>
	public int parallelItems = 1;
	
	// Editor fields
	public	GUISkin 	optionsSkin;	// Style our each list row
	public	GUIStyle 	rowSelectedStyle;			// Highlight which row is selected
	/// <summary>
	/// Picks which int array in UnlockedArray.ItemsList holds this list's per-item game thresholds.
	/// </summary>
	public  int lockerId;
	/// <summary>
	/// Used as the GUI window id, so each scroller on screen needs its own.
	/// </summary>
	public  int scrollerId;
	public	ORIENTATION	orientation;
	public	Vector2		windowPosition;		// Where is the list
	public	Vector2		windowSize;			// How big is the list
	public	Vector2		listPadding;		// How much border is there around our list
	public  Vector2     buttonMargin;      // Button wise margin
	public	Vector2		scrollBarPosition;	// How far along the list are we
	
	
	// Some private members to store various states
	int totalItems=0;					// how many rows in total
	float scrollVelocity;				// How fast the list is scrolling
	float timeTouchPhaseEnded; 							// Used to calculate rate of decay in inertia
	int selectedItemIndex = -1;			// -1 Means no rows are selected
	float previousDelta;				// Used for added smoothness when the player slides their finger
	int direction;						// Used to know which from they player's finger is scrolling
    /// <summary>
    /// Receives IndexRecieved or IndexRecievedSuccess through SendMessage, with the item index as
    /// the argument.
    /// </summary>
    public  GameObject listener;
    public  bool isItemsLock;
    /// <summary>
    /// Holds the grid's column count in x and row count in y, set in DoWindow; TouchToItemIndex
    /// uses the values from the last draw.
    /// </summary>
    Vector2 itemsIn_axis;
    Vector2 itemSize;

	Rect windowRect;
	Vector2 listVisibleInWindowSize;
    Rect rBtn;
    Rect rLock;
    private int[] lockedItemArray;
	// Rendering
	#region MonoBehaviour Methods
	void Start()
	{
        if (isItemsLock)
        {
            // In locked mode the last custom style is the padlock image, not an item, so it is
            // left out of the count; for example, 9 styles give 8 items.
            totalItems = optionsSkin.customStyles.Length - 1;
            // Relies on UnlockedArray's Awake having already filled ItemsList; the entry at
            // lockerId must be an int array.
            lockedItemArray = (int[])UnlockedArray.ItemsList[lockerId];
        }
        else
        {
            totalItems = optionsSkin.customStyles.Length;
        }
        // Every cell takes the size of item 0's background texture, mapped through
        // AppController.getMWidth and getMHeight and then scaled by itemSizeFactor.
        itemSize.x = AppController.getMWidth(optionsSkin.customStyles[0].normal.background.width);
        itemSize.y = AppController.getMHeight(optionsSkin.customStyles[0].normal.background.height);

        itemSize.x *= itemSizeFactor;
        itemSize.y *= itemSizeFactor;
	}
	void Update()
	{

		// With no touches (the editor), a mouse press is the tap; touches are handled below.
		if(Input.touchCount == 0 && !AppController.isDialogue && Input.GetMouseButtonDown(0))
		{
			
			// The hit test uses the windowRect and visible size that OnGUI stored in an earlier
			// frame.
			bool isInside = IsTouchInsideList(Input.mousePosition);
			print (" IS TOUCH INCIDE ---- " + isInside);
			
			if(isInside)
			{
				// A result of -1 means the point fell on an empty cell or past the last item, so
				// nothing is sent.
				selectedItemIndex = TouchToItemIndex(Input.mousePosition);
				print (" SELECTED INDEX ---- " + selectedItemIndex);
				if(selectedItemIndex > -1)
				onItemClicked(selectedItemIndex);

			}
		}
		
		if(!AppController.isDialogue)
		{
			// Zero touches or more than one touch end any drag: the candidate tap is dropped, and
			// a fling left over from a release keeps coasting.
			if(Input.touchCount !=1)							
			{
				selectedItemIndex = -1;
				if(scrollVelocity !=0)
				{
					// t is the fraction of inertiaDuration elapsed since release. With 0.75 s, at
					// 0.375 s after release t is 0.5, and the list moves at half the release
					// velocity.
					float t = Time.time;
					t-=timeTouchPhaseEnded;
					t/= inertiaDuration;
					
					float frameVelocity = Mathf.Lerp(scrollVelocity,0,t);
					
					if(orientation == ORIENTATION.VERTICAL)
					{
						scrollBarPosition.y += frameVelocity * Time.deltaTime;
					}
					else
					{
						// The sign matches the horizontal drag below, so content moves the same
						// way as the finger on both axes.
						scrollBarPosition.x -= frameVelocity * Time.deltaTime;
					}
					
					// Once t reaches 1, Lerp gives 0, so the fling is cleared and this branch
					// stops running.
					if(t >=1)
					scrollVelocity =0;
				}
				return;
			}

			// Exactly one touch is down here, and only that first touch is read.
			Touch touch  = Input.touches[0];
			bool isInList = IsTouchInsideList(touch.position);
			
			
			// A press inside the list records the item under the finger as a candidate tap and
			// stops any running fling.
			if(touch.phase==TouchPhase.Began && isInList)
			{
				selectedItemIndex =TouchToItemIndex(touch.position);
				previousDelta = 0;
				scrollVelocity =0;
			}
			else if(touch.phase ==TouchPhase.Canceled || !isInList)
			{
				
				// A cancelled touch, or a touch outside the list, drops the candidate, so lifting
				// the finger later sends nothing.
				selectedItemIndex = -1;
				previousDelta = 0;
				
			}
			else if (touch.phase ==TouchPhase.Moved && isInList)
			{
				
				if(orientation == ORIENTATION.VERTICAL)
				{
					// Moves larger than 5 pixels count as a drag: they cancel the tap and scroll
					// by the delta. Smaller moves keep the tap alive and do not scroll.
					if(touch.deltaPosition.y>5 || touch.deltaPosition.y<-5)
					{
						selectedItemIndex = -1;
						previousDelta = touch.deltaPosition.y;
						scrollBarPosition.y +=touch.deltaPosition.y;
					}
				
					// These checks run in sequence, and later ones override earlier ones. A delta
					// of 80 passes >20 and then >70 and ends at 3; 10 gives 1 and -30 gives -2. A
					// delta of exactly 20 matches no check and keeps the previous direction.
					if(touch.deltaPosition.y ==0)
						direction =0;
					if(touch.deltaPosition.y <20)
					{
						if(touch.deltaPosition.y >0)
						direction =1;
					}
					if(touch.deltaPosition.y >20)
						direction =2;
					if(touch.deltaPosition.y >70)
						direction = 3;
					
					if(touch.deltaPosition.y <0)
					{
						if(touch.deltaPosition.y >-20)
						direction =-1;
					}
					if(touch.deltaPosition.y <=-20)
						direction =-2;
					if(touch.deltaPosition.y <-70)
						direction = -3;
				}
				else
				{
					// Same 5-pixel drag threshold and direction buckets as the vertical branch,
					// read from x instead of y.
					if(touch.deltaPosition.x>5 || touch.deltaPosition.x<-5)
					{
						selectedItemIndex = -1;
						previousDelta = touch.deltaPosition.x;
						scrollBarPosition.x -=touch.deltaPosition.x;
					}
				
					if(touch.deltaPosition.x ==0)
						direction =0;
					if(touch.deltaPosition.x <20)
					{
						if(touch.deltaPosition.x >0)
						direction =1;
					}
					if(touch.deltaPosition.x >20)
						direction =2;
					if(touch.deltaPosition.x >70)
						direction = 3;
					
					if(touch.deltaPosition.x <0)
					{
						if(touch.deltaPosition.x >-20)
						direction =-1;
					}
					if(touch.deltaPosition.x <=-20)
						direction =-2;
					if(touch.deltaPosition.x <-70)
						direction = -3;
				}
			}
			
			else if(touch.phase==TouchPhase.Ended && isInList)
			{
				
				// A touch that never became a drag selects its item, and all touch state is reset
				// so the next touch starts clean.
				if(selectedItemIndex >-1)
				{
					Debug.Log("Player selected row "+selectedItemIndex);
					onItemClicked(selectedItemIndex);
					
					scrollVelocity = 0;
					previousDelta = 0;
					direction = 0;
					selectedItemIndex = -1;
					
				}
				else
				{
					// Fling speed is direction times 15, divided by the last frame's touch
					// deltaTime. For example, direction 2 with a 0.02 s frame gives 1500 per
					// second, which then decays over inertiaDuration.
					scrollVelocity =(direction * 15)/touch.deltaTime;
					timeTouchPhaseEnded = Time.time;
				}
			}
		}
	}

    /// <summary>
    /// While a dialogue is up the list is hidden, and windowRect and listVisibleInWindowSize stop
    /// refreshing.
    /// </summary>
    void OnGUI()
	{
			if(!AppController.isDialogue)
			{
			windowRect = new Rect(AppController.getMWidth(windowPosition.x),
			                      AppController.getMHeight(windowPosition.y),
			                      AppController.getMWidth(windowSize.x),
								  AppController.getMHeight(windowSize.y));
	
			// The visible area is the window minus the padding on both sides of each axis.
			listVisibleInWindowSize = new Vector2(windowRect.width - 2*AppController.getMWidth(listPadding.x),
				windowRect.height - 2*AppController.getMHeight(listPadding.y));
	
			// Draws a window with no title, styled by rowSelectedStyle; its contents are drawn by
			// DoWindow.
			GUI.Window(scrollerId, windowRect, DoWindow, string.Empty,rowSelectedStyle);
			}
	}

	void DoWindow(int windowID)
	{
		Rect scrollView = new Rect(AppController.getMWidth( listPadding.x), AppController.getMHeight( listPadding.y),
		                          	listVisibleInWindowSize.x, listVisibleInWindowSize.y);

		// Guards the divisions below against zero.
		if(parallelItems == 0)
		{
			parallelItems = 1;
		}
		int lineCount = 0;
		int line = 0;
		int column = 0;
		// lineCount is rounded up: 7 items with 3 per line gives 3.
		if(totalItems%parallelItems == 0)
		{
			lineCount = totalItems / parallelItems;
		}
		else
		{
			lineCount = (totalItems/parallelItems)+1;
		}
		if(orientation == ORIENTATION.HORIZONTAL)
		{
			itemsIn_axis.x = lineCount;
			itemsIn_axis.y = parallelItems;
		}
		else
		{
			itemsIn_axis.x = parallelItems;
			itemsIn_axis.y = lineCount;
		}
		Vector2 totalListsize;
		Rect listSize;
		// Each cell takes its item size plus one margin. For example, 3 columns of width 100 with
		// a margin of 10 give a content width of 330.
		totalListsize.x =  itemsIn_axis.x *(itemSize.x + AppController.getMWidth( buttonMargin.x));
		totalListsize.y = itemsIn_axis.y *(itemSize.y + AppController.getMHeight( buttonMargin.y));
		listSize = new Rect (0,0,totalListsize.x,totalListsize.y);
		

		// The returned position is stored back, so scroll changes made by the GUI itself carry
		// into the next frame and into the hit tests.
		scrollBarPosition = GUI.BeginScrollView(scrollView, scrollBarPosition,listSize,false,false);

		// The first cell starts one margin in from the top-left corner of the content.
		rBtn = new Rect(AppController.getMWidth(buttonMargin.x),AppController.getMHeight( buttonMargin.y), itemSize.x, itemSize.y);
        if (isItemsLock)
        {
            // The padlock rect is placed from fixed offsets around the middle of the first cell,
            // and below it steps along with rBtn.
            rLock = new Rect(AppController.getMWidth(buttonMargin.x - 40f)+rBtn.width/2, AppController.getMHeight(buttonMargin.y - 60f)+rBtn.height/2, AppController.getMWidth(80f), AppController.getMWidth(120f));
        }
		for(int i=0;i<totalItems;i++)
		{

            // Only cells that overlap the visible x range get a button. The test checks x only, so
            // cells scrolled off vertically are still drawn.
            if (rBtn.xMax >= scrollBarPosition.x && rBtn.xMin <= scrollBarPosition.x + scrollView.width)
            {
				
                bool buttonPress = GUI.Button(rBtn, string.Empty, optionsSkin.customStyles[i]);
                // While nothing is purchased, a locked item gets the padlock button drawn over it,
                // and buttonPress then holds the padlock's press.
                if (AppController.isPurchased == 0 && isItemsLock && checkUnlockButtonState(i))
                {
                    buttonPress = GUI.Button(rLock, string.Empty, optionsSkin.customStyles[optionsSkin.customStyles.Length - 1]);
                }
                    if (buttonPress && Application.platform != RuntimePlatform.IPhonePlayer)
                    {


                    }
            }

			
			// Cells fill along x until itemsIn_axis.x, then wrap to the next line. This is the
			// same order TouchToItemIndex uses.
			column = (int)(i%itemsIn_axis.x);
			line =(int)(i/itemsIn_axis.x);
			// With 3 columns, items 0 and 1 step the next cell to the right, and item 2 wraps it
			// to the start of the following line.
			if(column < itemsIn_axis.x-1)
			{
				rBtn.x+= itemSize.x + AppController.getMWidth(buttonMargin.x);
                if (isItemsLock)
                {
                    rLock.x += itemSize.x + AppController.getMWidth(buttonMargin.x);
                }
			}
			else
			{
				rBtn.x = AppController.getMWidth(buttonMargin.x);
				rBtn.y+= itemSize.y + AppController.getMHeight(buttonMargin.y);
                if (isItemsLock)
                {
                    // On a wrap, the padlock returns to the same offset from the line start that
                    // it had in the first cell.
                    rLock.x = AppController.getMWidth(buttonMargin.x - 40f) + rBtn.width / 2;
                    rLock.y += itemSize.y + AppController.getMHeight(buttonMargin.y);
                }
			}
		}
		GUI.EndScrollView();
	}
	#endregion

	/// <summary>
	/// Maps a screen point to an item index in the layout's order, or -1 past the last item. Input y
	/// starts at the bottom, so it is flipped into GUI coordinates first.
	/// </summary>
	int TouchToItemIndex(Vector2 touchPos)
	{
		int row = -1;
		int column = -1;
		float actualPosition = Screen.height - touchPos.y;
		
		actualPosition += scrollBarPosition.y; // How much has the list been scrolled
		actualPosition -= AppController.getMHeight( windowPosition.y);	// Rendered from top of screen	
		actualPosition -= AppController.getMHeight( listPadding.y);

		// For example, with item height 100 and margin 10, a point 230 below the list top gives
		// row 2, since 230 / 110 is about 2.09.
		row = Mathf.FloorToInt(actualPosition/(itemSize.y + AppController.getMHeight( buttonMargin.y)));

		float actualxPosition = touchPos.x;
		actualxPosition += scrollBarPosition.x; // How much has the list been scrolled
		actualxPosition -= AppController.getMWidth( windowPosition.x);
		actualxPosition -= AppController.getMWidth( listPadding.x);

		column = Mathf.FloorToInt(actualxPosition/(itemSize.x + AppController.getMWidth( buttonMargin.x)));
	
		// Points beyond the grid are clamped onto its last row or last column.
		row =  Mathf.Min(row,(int)itemsIn_axis.y-1);
		column = Mathf.Min(column,(int)itemsIn_axis.x-1);
		
		// An empty cell in a part-filled last line is no item.
		int item = (row*(int)itemsIn_axis.x)+column;
		return item < totalItems ? item : -1;
	}

	/// <summary>
	/// Flips the point from input coordinates to GUI coordinates, which is the same in both
	/// orientations. It then tests it against the visible list area from the last OnGUI.
	/// </summary>
	bool IsTouchInsideList(Vector2 touchPos)
	{
		Vector2 properScreenCoordinates;
		if(orientation == ORIENTATION.VERTICAL)
		{
			properScreenCoordinates = new Vector2(touchPos.x,Screen.height - touchPos.y); 
		}
		else
		{
			properScreenCoordinates = new Vector2(touchPos.x,Screen.height - touchPos.y); 
		}

		Rect visibleRect = new Rect(AppController.getMWidth( listPadding.x) + windowRect.x, AppController.getMHeight( listPadding.y) + windowRect.y,
		                            listVisibleInWindowSize.x, listVisibleInWindowSize.y) ;
		
		return visibleRect.Contains(properScreenCoordinates);
	}

	void onItemClicked(int itemIndex)
	{
        // For a locked item while nothing is purchased, toPlay becomes the number of games still
        // needed, and the purchase dialogue flag is set. For example, a threshold of 5 with 3
        // games played gives 2.
        if(isItemsLock)
        {
            if (checkUnlockButtonState(itemIndex) && AppController.isPurchased == 0)
            {
                AppController.toPlay = lockedItemArray[itemIndex] - AppController.gamePlayed;
                AppController.showPurchaseDialogue = true;
            }
            else
            {
                listener.SendMessage("IndexRecievedSuccess", itemIndex);
            }
        }
        else
        listener.SendMessage("IndexRecieved",itemIndex); 
	}
    /// <summary>
    /// Returns true when fewer games have been played than the item's threshold; indexNumber must
    /// be within lockedItemArray.
    /// </summary>
    bool checkUnlockButtonState(int indexNumber)
    {
        if (AppController.gamePlayed < lockedItemArray[indexNumber])
        {

            return true;
        }
        return false;
    }

}
