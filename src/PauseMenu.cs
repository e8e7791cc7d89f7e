/*
 * Runs the in-game pause menu: it freezes play by setting the time scale to 0, turns on a
 * grayscale effect, and lets the keyboard or up to eight players' gamepads move a highlight
 * through linked PauseMenuElement entries. Choosing an entry sends it an Activate message. Those
 * handlers change selectedElement and the viewingControls and viewingQuit flags, which Update and
 * AdjustBlade read to slide the controls and quit panels in and out. Every frame the underline and
 * panels ease toward their targets using a delta time captured while unpaused.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	public GrayscaleEffect grayscaleEffect;
	
	public PauseMenuElement selectedElement;
	public PauseMenuElement defaultElement;
	public GameObject underline;
	public bool paused;
	public bool viewingControls;
	public bool viewingQuit;
	
	/// <summary>
	/// Time scale in effect before Pause, put back by UnPause.
	/// </summary>
	private float savedTimeScale;
	
	public GameObject bladeObject;
	
	public GameObject controlsMenu;
	public GameObject quitMenu;
	
	public AudioSource nextMenuSound;
	public AudioSource prevMenuSound;
	public AudioSource scrollSound;
	
	public bool controlEnabled = true;
	
	private float savedDeltaTime;

	public void Pause()
	{
        // Pausing is refused during replays and while the challenge-over overlay is open.
        if (Globals.gameManager.replayManager.replaying)
        {
            return;
        }

        if(Globals.gameManager.challengeOverInfo.overlayOpen)
        {
            return;
        }

		savedTimeScale = Time.timeScale;
		Time.timeScale = 0;
		paused = true;
		
		controlEnabled = true;
		
		grayscaleEffect.enabled = true;
		
		// Each pause starts on the default entry, and its above and below neighbours are darkened
		// in case they were lit when the menu last closed.
		defaultElement.Select();
		defaultElement.connectedAbove.Deselect();
		defaultElement.connectedBelow.Deselect();
		selectedElement = defaultElement;

	}
	
	public void UnPause()
	{
		Time.timeScale = savedTimeScale;
		paused = false;
		
		grayscaleEffect.enabled = false;
		
		selectedElement.Deselect();
		defaultElement.connectedAbove.Deselect();
		defaultElement.connectedBelow.Deselect();

	}

	public void AdjustUnderline()
	{
		// Lerp closes a fraction 20 × dt of the remaining gap each frame. At dt 0.016 that is 0.32
		// of the gap. Above dt 0.05 the fraction clamps to 1 and the underline snaps into place.
		// The target sits 0.8 below the entry and 0.2 along negative z.
		underline.transform.position = Vector3.Lerp(underline.transform.position, selectedElement.gameObject.transform.position + new Vector3(0,-0.8f,-0.2f), 20.0f * savedDeltaTime);
	}

	public void AdjustBlade()
	{
		float adjustSpeed = 10.0f;
		
		// The whole menu slides to the origin while paused and out to x = -7 otherwise.
		if(paused)
		{
		transform.position = Vector3.Lerp(transform.position, Vector3.zero, adjustSpeed * savedDeltaTime);
		}
		else
		{
		transform.position = Vector3.Lerp(transform.position, new Vector3(-7.0f,0,0), adjustSpeed * savedDeltaTime);
		}
		
		// viewingQuit wins if both view flags are set. A panel that is out of view rests at x =
		// -15.
		if(viewingQuit)
		{
			bladeObject.transform.localPosition = Vector3.Lerp(bladeObject.transform.localPosition, new Vector3(-8.5f,1.5f,0), adjustSpeed * savedDeltaTime);
			
			quitMenu.transform.localPosition = Vector3.Lerp(quitMenu.transform.localPosition, Vector3.zero, adjustSpeed * savedDeltaTime);
			
			controlsMenu.transform.localPosition = Vector3.Lerp(controlsMenu.transform.localPosition, new Vector3(-15.0f,0,0), adjustSpeed * savedDeltaTime);
		}
		
		else if(viewingControls)
		{
			bladeObject.transform.localPosition = Vector3.Lerp(bladeObject.transform.localPosition, new Vector3(-13.25f,1.5f,0), adjustSpeed * savedDeltaTime);
			
			controlsMenu.transform.localPosition = Vector3.Lerp(controlsMenu.transform.localPosition, Vector3.zero, adjustSpeed * savedDeltaTime);
			
			quitMenu.transform.localPosition = Vector3.Lerp(quitMenu.transform.localPosition, new Vector3(-15.0f,0,0), adjustSpeed * savedDeltaTime);
		}
		else
		{
			bladeObject.transform.localPosition = Vector3.Lerp(bladeObject.transform.localPosition, new Vector3(-13.25f,1.5f,0), adjustSpeed * savedDeltaTime);
			
			controlsMenu.transform.localPosition = Vector3.Lerp(controlsMenu.transform.localPosition, new Vector3(-15.0f,0,0), adjustSpeed * savedDeltaTime);
			
			quitMenu.transform.localPosition = Vector3.Lerp(quitMenu.transform.localPosition, new Vector3(-15.0f,0,0), adjustSpeed * savedDeltaTime);
		}
		
	}
	
	public void ViewControls()
	{
		viewingControls = true;
	}
	
	// Use this for initialization
	void Start ()
	{
		selectedElement = defaultElement;
		selectedElement.Select();
		
		// The stick latches are static and shared, so only the first menu that finds them missing
		// builds them before Update indexes them.
		if(MenuControllers.axisMotions == null)
		{
			MenuControllers.CreateAxes();
		}
	}

	// Update is called once per frame
	void Update ()
	{
		AdjustUnderline();
		
		AdjustBlade();
		
		// Escape only opens the menu. In this code it is closed by the Resume and quit-yes entries
		// calling UnPause.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!paused)
			{
				Pause();
				
			}
		}
		
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter))
		{
			if(paused)
			{
				// SendMessage calls Activate on every component of the selected object.
				// DontRequireReceiver stops an entry without one from logging an error.
				selectedElement.gameObject.SendMessage("Activate", SendMessageOptions.DontRequireReceiver);
				nextMenuSound.Play();
			}
		}
		
		// Back keys are not gated on paused and act only while the controls or quit view is open.
		if(Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape))
		{
			if(viewingControls)
			{
				// In the controls view this activates whatever PauseMenuControls moved the
				// selection to.
				selectedElement.gameObject.SendMessage("Activate");
				nextMenuSound.Play();

			}
			
			else if(viewingQuit)
			{
				// Same steps as PauseMenuQuitNo: return to the left-linked entry and leave the
				// quit view.
				PauseMenuElement savedElement = selectedElement;
				selectedElement.Deselect();
				selectedElement = savedElement.connectedLeft;
				selectedElement.Select();
				viewingQuit = false;
			}
		}
		
		if(Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
		{
			if(paused)
			{
				selectedElement.Deselect();
				selectedElement = selectedElement.connectedAbove;
				selectedElement.Select();
				
				scrollSound.Play();
			}
		}
		
		if(Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
		{
			if(paused)
			{
				selectedElement.Deselect();
				selectedElement = selectedElement.connectedBelow;
				selectedElement.Select();
				
				scrollSound.Play();
			}
		}
		
		
		// Time.smoothDeltaTime follows the time scale, so it is captured only while unpaused. The
		// last unpaused value keeps the Lerp animations moving after timeScale drops to 0.
		if(!paused)
		{
		savedDeltaTime = Time.smoothDeltaTime;
		}

		// Players are numbered 1 to 8, matching the _P1 to _P8 input names and the axisMotions
		// indices.
		for(var i = 1; i <= 8; i = i + 1)
			{
					if (Input.GetButtonDown ("Start_P" + i))
			{
				if(!paused)
				{
					Pause ();	

				}
			}
		
				
		
							
			if(paused)
			{			

					if(MenuControllers.axisMotions[i].controlEnabled)
					{
						// The stick uses hysteresis. A push past 0.6 moves one step and sets the
						// latch, and the latch clears only below 0.4. Holding at 0.7 moves once,
						// and easing back to 0.5 does not re-arm it. Positive Y moves down.
						if(Mathf.Abs(Input.GetAxis ("Joystick1Y_P" + i)) > 0.6f)
						{			
							if(!MenuControllers.axisMotions[i].yAxis)
							{
								MenuControllers.axisMotions[i].yAxis = true;
								
								if(Input.GetAxis ("Joystick1Y_P" + i) > 0.0f)
								{
									selectedElement.Deselect();
				selectedElement = selectedElement.connectedBelow;
				selectedElement.Select();
				
				scrollSound.Play();	
								}

								else if(Input.GetAxis ("Joystick1Y_P" + i) < 0.0f)
								{
									selectedElement.Deselect();
				selectedElement = selectedElement.connectedAbove;
				selectedElement.Select();
				
				scrollSound.Play();	
								}
							}
					
						}
						
						else if(Mathf.Abs(Input.GetAxis ("Joystick1Y_P" + i)) < 0.4f)
						{
							{
							MenuControllers.axisMotions[i].yAxis = false;
								
							}
						}
					}

						// A and B are read even when this player's controlEnabled is false.
						if(Input.GetButtonDown("A_P" + i))
						{
							selectedElement.gameObject.SendMessage("Activate");
							nextMenuSound.Play();
						}
						
						if(Input.GetButtonDown("B_P" + i))
						{
							if(viewingControls)
				{
					selectedElement.gameObject.SendMessage("Activate");
					nextMenuSound.Play();
				}
				
				else if(viewingQuit)
				{
					PauseMenuElement savedElement = selectedElement;
					selectedElement.Deselect();
					selectedElement = savedElement.connectedLeft;
					selectedElement.Select();
					viewingQuit = false;
				}
						}
		
					}
				}
		}
	}
