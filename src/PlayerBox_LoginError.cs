/*
 * Shows a login error that fades in over 0.25 s. Any confirm, back or escape input from its player
 * returns the box to account choice. Initialize must supply the box before Update runs.
 */
using UnityEngine;

public class PlayerBox_LoginError : MonoBehaviour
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
		// The text is refreshed every frame, so error can be set after Initialize.
		errorText.text = error;
		
		currentOpacity = Mathf.MoveTowards(currentOpacity, targetOpacity, Time.deltaTime * opacitySpeed);
		
		errorText.color = new Color(1.0f, 1.0f, 1.0f, currentOpacity);
		
		bool buttonPress = false;
		
		// The keyboard uses Space, Backspace or Escape, and a controller uses its A, Start or B.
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
		
		if (buttonPress)
		{
			playerBox.ChangeStateTo(PlayerBox_V2.PlayerBoxState.CHOOSEACCOUNT);
		}
	
	}
}
