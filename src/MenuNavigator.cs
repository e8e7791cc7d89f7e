/*
 * Navigates a tree of MenuList menus with keyboard and per-controller joystick input. It tracks
 * the current menu and highlighted element, and each frame eases a selection line and the
 * GUISlider strip toward them. NextMenu goes into an element's connected menu, or for a leaf
 * element fires SelectMenuElement and goes back up. PreviousMenu climbs to the parent. Scripts on
 * the menus learn of changes through broadcast messages. Menu changes wait out a half-second start
 * delay, and nothing is read while navigationActive is false.
 */
using UnityEngine;

public class MenuNavigator : MonoBehaviour {
 
	public MenuList selectedMenu;
	public ListElement selectedElement;
	public ListElement previouslySelectedElement;
	public bool navigationActive;
	public GameObject selectionLine;
	public GameObject GUISlider;
	private bool axis1y_motion;
	
	public AudioSource nextMenuSound;
	public AudioSource prevMenuSound;
	public AudioSource scrollSound;
	public AudioSource musicSoundTestSound;
	
	/// <summary>
	/// These are per-controller auto-repeat timers. Slot 0 is the keyboard and slots 1 and up are
	/// joysticks, sized in Start from MenuControllers.numControllers. The delay starts long and
	/// drops to scrollDelay once repeating begins.
	/// </summary>
	private float[] scrollTimers;
	private float[] scrollDelays;
	private float initialScrollDelay = 0.5f;
	private float scrollDelay = 0.1f;
	/// <summary>
	/// This counts down in Update. NextMenu and PreviousMenu return early until it reaches zero,
	/// but list moves are not blocked.
	/// </summary>
	private float inputDelayTimer = 0.5f;
	
	void AlignSelectionLine()
	{
		float aspect = (float)Screen.width/(float)Screen.height;
		// The aspect offset is 0 at 16:9 and 0.2 at 1:1, raising the line on narrower screens. A
		// lerp factor of deltaTime*30 eases the line toward its target rather than snapping.
		float aspectOffset = Map.map(aspect,1.77777f,1,0,0.2f);
        selectionLine.transform.position = Vector3.Lerp(selectionLine.transform.position,selectedElement.transform.position + new Vector3(0,-.777f + aspectOffset,0),Time.deltaTime*30);
		// Width follows height: y -5 gives width 4, y 0 gives 5.25, y 5 gives 6.5.
		selectionLine.transform.localScale = new Vector3(Map.map(selectionLine.transform.position.y,-5,5,4,6.5f),1,1);
	}
	
	void AlignSelectedMenu()
	{
		// The slider moves to the negative of the selected menu's local x, cancelling that offset,
		// with easing.
		GUISlider.transform.localPosition = Vector3.Lerp(GUISlider.transform.localPosition,new Vector3(-selectedMenu.transform.localPosition.x,0,0),Time.deltaTime*16);
	}

	public void NextMenu()
	{
		if(inputDelayTimer > 0) return;
		if (selectedElement.connectedMenu != null)
		{
			// The old menu keeps the element that led down, so PreviousMenu can restyle it later.
			// The new menu is activated before InitiliazeMenuList is broadcast so the broadcast
			// reaches its objects.
			selectedMenu.BroadcastMessage("SelectMenuElement", SendMessageOptions.DontRequireReceiver);
			selectedMenu.selectedElement = selectedElement;
			selectedMenu = selectedElement.connectedMenu;
			selectedMenu.gameObject.SetActive(true);
			selectedElement.Deselect();
			selectedElement = selectedMenu.defaultElement;
			selectedElement.Select();
			nextMenuSound.Play();
			selectedMenu.gameObject.BroadcastMessage("InitiliazeMenuList", SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			// A leaf element becomes the menu's default so it is highlighted on return. Its action
			// runs through SelectMenuElement on the element alone, then the menu backs out. At the
			// root, PreviousMenu does nothing.
			selectedMenu.defaultElement = selectedElement;
			selectedElement.gameObject.SendMessage("SelectMenuElement", SendMessageOptions.DontRequireReceiver);
			PreviousMenu();
		}
	}
	
	public void PreviousMenu()
	{
		if(inputDelayTimer > 0) return;
		if (selectedMenu.previousMenu != null)
		{
			// The menu is deinitialized before it is deactivated and replaced by its parent. A
			// menu with no previousMenu cannot be left.
			selectedMenu.gameObject.BroadcastMessage("DeinitializeMenuList", SendMessageOptions.DontRequireReceiver);
			selectedMenu.gameObject.SetActive(false);
			selectedMenu = selectedMenu.previousMenu;
			selectedElement.Deselect();
			selectedElement = selectedMenu.defaultElement;
			selectedElement.Select();
			prevMenuSound.Play();
			
			selectedMenu.gameObject.BroadcastMessage("InitiliazeMenuList", SendMessageOptions.DontRequireReceiver);
			
			// If the parent remembers the element that led down and it is not the default, it is
			// greyed out; the reference is then cleared.
			if(selectedMenu.selectedElement)
			{
				if(selectedMenu.selectedElement != selectedMenu.defaultElement)
				{
			        selectedMenu.selectedElement.GetComponent<TextMesh>().color = MenuGlobals.menuManager.darkGreyColor;
				}
				selectedMenu.selectedElement = null;
			}
		}
	}

	/// <summary>
	/// This assumes connectedUp is set. After moving, the menu is told through a broadcast;
	/// MoveDownList does the same downward.
	/// </summary>
	public void MoveUpList()
	{
		selectedElement.Deselect();
		selectedElement = selectedElement.connectedUp;
		selectedElement.Select();
        scrollSound.Play();
		selectedMenu.gameObject.BroadcastMessage("MoveUpList", SendMessageOptions.DontRequireReceiver);
	}
	
	public void MoveDownList()
	{
		selectedElement.Deselect();    
		selectedElement = selectedElement.connectedDown;
		selectedElement.Select();
        scrollSound.Play();
		selectedMenu.gameObject.BroadcastMessage("MoveDownList", SendMessageOptions.DontRequireReceiver);
	}
	

	void Start () 
	{
		if (selectedMenu != null && selectedMenu.defaultElement != null)
		{
			selectedElement = selectedMenu.defaultElement;
			selectedElement.Select();
		}

		scrollTimers = new float[MenuControllers.numControllers];
		scrollDelays = new float[MenuControllers.numControllers];

		for(int x = 0; x < scrollDelays.Length; x++)
		{
			scrollDelays[x] = 0.6f;
		}
	}
	
	void Update () 
	{
		// The delay runs down even while navigation is inactive.
		inputDelayTimer = Mathf.MoveTowards(inputDelayTimer,0,Time.deltaTime);

		if (!navigationActive) return;
		
		if (selectedMenu != null)
		{
			AlignSelectedMenu();
		}
		
		if (selectedElement != null)
		{
			AlignSelectionLine();
			
			if(Input.GetKeyDown(KeyCode.W)||Input.GetKeyDown(KeyCode.UpArrow)) MoveUpList();
			else if(Input.GetKeyDown(KeyCode.S)||Input.GetKeyDown(KeyCode.DownArrow)) MoveDownList();
			
			if(Input.GetKeyDown(KeyCode.Space)||Input.GetKeyDown(KeyCode.Return))
			{
				ChallengeMenu_Manager.currentControllerNumber = 0;
				NextMenu();
			}
			
			if (Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.Backspace)||Input.GetKeyDown(KeyCode.LeftArrow))
				PreviousMenu();
			
			// The test is true unless up and down are both held, so holding both pauses
			// auto-repeat. A held key moves once on key-down, then again after the delay, then
			// every 0.1 s.
			if(!(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.UpArrow))
			|| !(Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow)))
			{
				if(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.UpArrow))
				{
					scrollTimers[0] += Time.deltaTime;
					if(scrollTimers[0] > scrollDelays[0])
					{
						scrollTimers[0] = 0;
						scrollDelays[0] = scrollDelay;
						MoveUpList();
					}
				}
				
				if(Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow))
				{
					scrollTimers[0] += Time.deltaTime;
					if(scrollTimers[0] > scrollDelays[0])
					{
						scrollTimers[0] = 0;
						scrollDelays[0] = scrollDelay;
						MoveDownList();
					}
				}
			}
			
			if(!(Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow))
			&& !(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.UpArrow)))
			{
				scrollTimers[0] = 0;
				scrollDelays[0] = initialScrollDelay;
			}
			
			// Joysticks start at slot 1. Above 0.6 the stick moves once and latches. The latch is
			// released each time the delay runs out, so the next frame moves again. Below 0.4
			// everything resets. Between the two, the state holds, which avoids jitter near the
			// threshold. A negative axis moves up.
			for(int x = 1; x < MenuControllers.numControllers; x++)
			{
				if(Mathf.Abs(Input.GetAxis("Joystick1Y_P" + x)) > 0.6f)
				{
					if(!MenuControllers.axisMotions[x].yAxis)
					{						
						MenuControllers.axisMotions[x].yAxis = true;
					
						if(Input.GetAxis("Joystick1Y_P" + x) < 0)
						{
							MoveUpList();
						}
						else if(Input.GetAxis("Joystick1Y_P" + x) > 0)
						{
							MoveDownList();
						}
					}
					
					scrollTimers[x] += Time.deltaTime;
					if(scrollTimers[x] > scrollDelays[x])
					{
						scrollDelays[x] = scrollDelay;
						scrollTimers[x] = 0;
						
						MenuControllers.axisMotions[x].yAxis = false;
					}
				}
				else if(Mathf.Abs(Input.GetAxis("Joystick1Y_P" + x)) < 0.4f)
				{
					MenuControllers.axisMotions[x].yAxis = false;
					scrollDelays[x] = initialScrollDelay;
					scrollTimers[x] = 0;
				}
				
				if(Input.GetButtonDown("A_P" + x))
				{
					// The confirming controller is recorded for the challenge menu before entering
					// the next menu.
					ChallengeMenu_Manager.currentControllerNumber = x;
					NextMenu();
				}
			
				if(Input.GetButtonDown("B_P" + x)) PreviousMenu();
			}
		}
	}
}
