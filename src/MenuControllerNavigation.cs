/*
 * Moves a highlight through a graph of MenuControllerNavigationField objects and turns menu input
 * into messages. Each key, stick direction or button reads a method name from the selected field.
 * Names starting with Select go to this object, which follows the matching neighbour link; other
 * non-empty names are sent to the field's own GameObject. Slot 0 of the shared static
 * MenuControllers.axisMotions gates the keyboard, and slots 1 to numControllers-1 gate joysticks.
 * So MenuControllers must create that array, as its Awake does, before Start here runs.
 */
using UnityEngine;

public class MenuControllerNavigation : MonoBehaviour
{
	/// <summary>
	/// Current node; its selectionBox is the visible highlight. EnableNavigation and the Select
	/// methods dereference it, so it must be assigned before they run.
	/// </summary>
	public MenuControllerNavigationField selectedField;
	
	public bool navigationActive;
	
	public AudioSource scrollSound;
	
	private bool axis1x_motion;	
	private bool axis1y_motion;
	
	/// <summary>
	/// Only clears the input gate; the selection box stays visible.
	/// </summary>
	public void DisableNavigation(int controller)
	{
		//turn off ability to choose new options
		MenuControllers.axisMotions [controller].controlEnabled = false;
	}
	
	public void EnableNavigation(int controller)
	{
		selectedField.selectionBox.SetActive(true);
		
		//turn on ability to choose new options
		MenuControllers.axisMotions [controller].controlEnabled = true;
	}
	
	/// <summary>
	/// Hides the old highlight before following the link, so connectedLeft must be set or the next
	/// line throws; the other three Select methods follow the same pattern with their own link.
	/// </summary>
	public void SelectLeft()
	{
		selectedField.selectionBox.SetActive(false);	
		selectedField = selectedField.connectedLeft;
		selectedField.selectionBox.SetActive(true);		
		
		scrollSound.Play();
	}
	
	public void SelectRight()
	{
		selectedField.selectionBox.SetActive(false);	
		selectedField = selectedField.connectedRight;
		selectedField.selectionBox.SetActive(true);
		
		scrollSound.Play();
	}
	
	public void SelectUp()
	{
		selectedField.selectionBox.SetActive(false);	
		selectedField = selectedField.connectedUp;
		selectedField.selectionBox.SetActive(true);		
		
		scrollSound.Play();
	}

	public void SelectDown()
	{
		selectedField.selectionBox.SetActive(false);	
		selectedField = selectedField.connectedDown;
		selectedField.selectionBox.SetActive(true);
		
		scrollSound.Play();
	}
	
	void Start()
	{
		for(int i = 0; i < MenuControllers.numControllers; i++)		
		{
			EnableNavigation(i);
			
			MenuControllers.axisMotions [i].controlEnabled = true;
		}
		
		if(selectedField != null && MenuControllers.controllerNumber != 0)
		{
			selectedField.selectionBox.SetActive(true);		
		}
	}
	
	void Update()
	{
		if(selectedField != null)
		{
			//keyboard
			if(MenuControllers.axisMotions[0].controlEnabled)
			{
				if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return))
				{
					// Keyboard confirm maps to the field's A action and has no Select check, so it
					// always goes to the field's GameObject.
					if(selectedField.button_a != string.Empty)
					{
						selectedField.gameObject.SendMessage(selectedField.button_a, SendMessageOptions.DontRequireReceiver);
					}				
				}
				
				//up
				if(Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
				{
					// StartsWith runs before the empty check, so these strings must not be null.
					// An empty string fails StartsWith("Select") and is then skipped by the second
					// test.
					if(selectedField.axis1_up.StartsWith("Select"))
					{
						gameObject.SendMessage(selectedField.axis1_up, SendMessageOptions.DontRequireReceiver);
					}
					else if(selectedField.axis1_up != string.Empty)
					{
						selectedField.gameObject.SendMessage(selectedField.axis1_up, SendMessageOptions.DontRequireReceiver);
					}
				}
				
				//down
				if(Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
				{
					// A Select message changes selectedField at once, so later checks in the same
					// frame read the new field. For example, W and D pressed together move up,
					// then right from there.
					if(selectedField.axis1_down.StartsWith("Select"))
					{
						gameObject.SendMessage(selectedField.axis1_down, SendMessageOptions.DontRequireReceiver);
					}
					else if(selectedField.axis1_down != string.Empty)
					{
						selectedField.gameObject.SendMessage(selectedField.axis1_down, SendMessageOptions.DontRequireReceiver);
					}
				}
				
				//left
				if(Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
				{
					if(selectedField.axis1_left.StartsWith("Select"))
					{
						gameObject.SendMessage(selectedField.axis1_left, SendMessageOptions.DontRequireReceiver);
					}
					else if(selectedField.axis1_left != string.Empty)
					{
						selectedField.gameObject.SendMessage(selectedField.axis1_left, SendMessageOptions.DontRequireReceiver);
					}
				}
				
				//right
				if(Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
				{
					if(selectedField.axis1_right.StartsWith("Select"))
					{
						gameObject.SendMessage(selectedField.axis1_right, SendMessageOptions.DontRequireReceiver);
					}
					else if(selectedField.axis1_right != string.Empty)
					{
						selectedField.gameObject.SendMessage(selectedField.axis1_right, SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			
			// Joysticks start at slot 1 because slot 0 is the keyboard. Each slot reads axis and
			// button names with its number appended, e.g. Joystick1X_P1 and A_P1.
			for(int i = 1; i < MenuControllers.numControllers; i++)
			{
				if(MenuControllers.axisMotions[i].controlEnabled)
				{
					//move x axis right
					if(Mathf.Abs(Input.GetAxis("Joystick1X_P" + i.ToString())) > 0.6f)
					{
						// Hysteresis: past 0.6 the latch fires one move and stays set, and only a
						// drop below 0.4 rearms it. For example, 0.7 moves, 0.5 does nothing, 0.3
						// rearms, and 0.7 moves again. This stops a held stick from repeating
						// every frame.
						if(!MenuControllers.axisMotions[i].xAxis)
						{
							MenuControllers.axisMotions[i].xAxis = true;					
								
							if(Input.GetAxis("Joystick1X_P" + i.ToString()) > 0)
							{
								if(selectedField.axis1_right.StartsWith("Select"))
								{
									gameObject.SendMessage(selectedField.axis1_right, SendMessageOptions.DontRequireReceiver);
								}
								else if(selectedField.axis1_right != string.Empty)
								{
									selectedField.gameObject.SendMessage(selectedField.axis1_right, SendMessageOptions.DontRequireReceiver);
								}
							}
							//move x axis left
							else if(Input.GetAxis("Joystick1X_P" + i.ToString()) < 0)
							{
								if(selectedField.axis1_left.StartsWith("Select"))
								{
									gameObject.SendMessage(selectedField.axis1_left, SendMessageOptions.DontRequireReceiver);
								}
								else if(selectedField.axis1_left != string.Empty)
								{
									selectedField.gameObject.SendMessage(selectedField.axis1_left, SendMessageOptions.DontRequireReceiver);
								}
							}
						}
					}
					else if(Mathf.Abs(Input.GetAxis("Joystick1X_P" + i.ToString())) < 0.4f)
					{
						// Between 0.4 and 0.6 the latch is left as is, so noise near the threshold
						// cannot retrigger.
						MenuControllers.axisMotions[i].xAxis = false;
					}
							
					//move y axis
					if(Mathf.Abs(Input.GetAxis("Joystick1Y_P" + i.ToString())) > 0.6f)
					{
						if(!MenuControllers.axisMotions[i].yAxis)
						{
							// X and Y latch separately, so a diagonal push can fire one horizontal
							// and one vertical move in the same frame.
							MenuControllers.axisMotions[i].yAxis = true;
							
							//up
							if(Input.GetAxis("Joystick1Y_P" + i.ToString()) < 0)
							{								
								// Negative Y is treated as up, the reverse of the X sign
								// convention.
								if(selectedField.axis1_up.StartsWith("Select"))
								{
									gameObject.SendMessage(selectedField.axis1_up, SendMessageOptions.DontRequireReceiver);
								}
								else if(selectedField.axis1_up != string.Empty)
								{
									selectedField.gameObject.SendMessage(selectedField.axis1_up, SendMessageOptions.DontRequireReceiver);
								}
							}
							//down
							else if(Input.GetAxis("Joystick1Y_P" + i.ToString()) > 0)
							{
								if(selectedField.axis1_down.StartsWith("Select"))
								{							
									gameObject.SendMessage(selectedField.axis1_down, SendMessageOptions.DontRequireReceiver);
								}
								else if(selectedField.axis1_down != string.Empty)
								{
									selectedField.gameObject.SendMessage(selectedField.axis1_down, SendMessageOptions.DontRequireReceiver);
								}
							}
						}
					}
					else if(Mathf.Abs(Input.GetAxis("Joystick1Y_P" + i.ToString())) < 0.4f)
					{
						MenuControllers.axisMotions[i].yAxis = false;
					}
				
					//select a
					if(Input.GetButtonDown("A_P" + i.ToString()))
					{
						// Face and shoulder buttons go only to the field's GameObject, so a Select
						// name here would not reach this object.
						if(selectedField.button_a != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_a, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					//select b
					if(Input.GetButtonDown("B_P" + i.ToString()))
					{
						if(selectedField.button_b != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_b, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					//select x
					if(Input.GetButtonDown("X_P" + i.ToString()))
					{
						if(selectedField.button_x != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_x, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					//select y
					if(Input.GetButtonDown("Y_P" + i.ToString()))
					{
						if(selectedField.button_y != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_y, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					//select l1
					if(Input.GetButtonDown("L1_P" + i.ToString()))
					{
						if(selectedField.button_l1 != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_l1, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					//select r1
					if(Input.GetButtonDown("R1_P" + i.ToString()))
					{
						if(selectedField.button_r1 != string.Empty)
						{
							selectedField.gameObject.SendMessage(selectedField.button_r1, SendMessageOptions.DontRequireReceiver);
						}			
					}
				}//end if controller is on
			}
		}
	}
}
