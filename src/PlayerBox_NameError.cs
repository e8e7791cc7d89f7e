/*
 * Shows why a new account name was refused and fades the message in over 0.25 s. Any confirm, back
 * or escape input returns the box to name entry with the refused name restored. In profile menu
 * mode it also accepts A, B or Start from players 1 to 8.
 */
using UnityEngine;

public class PlayerBox_NameError : MonoBehaviour
{
	public PlayerBox_V2 playerBox;
	
	public string error;
	
	public TextMesh errorText;
	
	public float currentOpacity = 0.0f;
	public float targetOpacity = 0.0f;
	
	private float opacityTimer = 0.0f;
	private float opacitySpeed = 4.0f;
	
	// Use this for initialization
	public void Initialize (PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;
		
		errorText.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		targetOpacity = 1.0f;
		currentOpacity = 0.0f;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshed every frame, which lets ConfirmName set error after switching to this state.
		errorText.text = error;
		
		currentOpacity = Mathf.MoveTowards(currentOpacity, targetOpacity, Time.deltaTime * opacitySpeed);
		
		errorText.color = new Color(1.0f, 1.0f, 1.0f, currentOpacity);
		
		bool buttonPress = false;
		
		if (playerBox.controllerNumber == 0)
		{
			buttonPress = Input.GetKeyDown(KeyCode.Space) ||
			Input.GetKeyDown(KeyCode.Backspace) ||
			Input.GetKeyDown(KeyCode.Escape);
		}
		else
		{
			buttonPress = Input.GetButtonDown("A_P"+playerBox.controllerNumber.ToString()) ||
			Input.GetButtonDown("Start_P"+playerBox.controllerNumber.ToString()) ||
			Input.GetButtonDown("B_P"+playerBox.controllerNumber.ToString());
		}
		
		if (playerBox.profileMenuMode)
		{
			for (int i = 1; i < 9; i++)
			{
				if (Input.GetButtonDown("A_P"+i.ToString()) ||
				    Input.GetButtonDown("B_P"+i.ToString()) ||
				    Input.GetButtonDown("Start_P"+i.ToString()))
				{
					buttonPress = true;
				}
			}
		}
		
		if (buttonPress)
		{
			// Restores the name ConfirmName stored in temporaryNewAccount. It is assigned after
			// the state change, so the player resumes from the refused name rather than an empty
			// one.
			playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CREATEACCOUTNNAME);
			
			playerBox.boxObject_createAccountName.GetComponent<PlayerBox_CreateAccountName>().currentName = playerBox.temporaryNewAccount.name;
		}
	
	}
}
