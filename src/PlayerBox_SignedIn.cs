/*
 * Shows a signed-in player's account: Initialize loads playerAccount into the display and hides it
 * below. Update slides the display up from y -0.666 over 0.25 s. Back signs the box out unless the
 * options panel is open. Fire replays a brief alpha pulse on pulseBox.
 */
using UnityEngine;

public class PlayerBox_SignedIn : MonoBehaviour
{
	public PlayerBox_V2 playerBox;
	
	public PlayerBox_AccountDisplay accountDisplay;
	
	public AnimationCurve movementCurve;
	float animationSpeed = 4.0f;
	float animationTimer = 0;
	
	public AnimationCurve pulseCurve;
	float pulseSpeed = 4.0f;
	float pulseTimer = 0;
	
	public GameObject pulseBox;
	
	public void Initialize(PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;
		
		accountDisplay.SetVisibility(false);
		accountDisplay.transform.localPosition = new Vector3(0, -0.666f, 0);
		
		animationTimer = 0;
		// Starting at 1 leaves the pulse idle until the first fire press.
		pulseTimer = 1;
		
		accountDisplay.SetAccount(playerBox.playerAccount);
	}
	
	void Update()
	{
		accountDisplay.targetOpacity = 1.0f;
		accountDisplay.transform.localPosition = new Vector3(0, Map.map(movementCurve.Evaluate(animationTimer), 0, 1, -0.666f, 0), 0);
		
		animationTimer = Mathf.MoveTowards(animationTimer, 1, Time.deltaTime*animationSpeed);
		
		bool backout = false;
		if (playerBox.controllerNumber == 0)
			backout = Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape);
		else
			backout = Input.GetButtonDown("B_P"+playerBox.controllerNumber);
		
		bool fire = false;
		if (playerBox.controllerNumber == 0)
			fire = Input.GetKeyDown(KeyCode.Space);
		else
			fire = Input.GetButtonDown("A_P"+playerBox.controllerNumber);
		
		// Back is ignored while the options panel is open.
		if (backout && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
			playerBox.SignOut();
		
		if (fire)
		{
			pulseTimer = 0;
		}
		
		// Fire resets the timer to 0. It then climbs back to 1 in 0.25 s while pulseBox's alpha
		// follows pulseCurve, scaled to a maximum of 0.333.
		if (pulseTimer < 1)
		{
			pulseTimer = Mathf.MoveTowards(pulseTimer, 1, Time.deltaTime*pulseSpeed);
			pulseBox.renderer.material.color = new Color(1,1,1,Map.map(pulseCurve.Evaluate(pulseTimer), 0,1, 0, 0.333f));
		}
	}
}
