/*
 * Shows the "press start" view: each Initialize hides the account display and sets its target
 * opacity to 1. Update then slides the display from y -0.666 up to 0 along movementCurve over 0.25
 * s.
 */
using UnityEngine;

public class PlayerBox_PressStart : MonoBehaviour
{
	public PlayerBox_V2 playerBox;
	
	public AnimationCurve movementCurve;
	float animationSpeed = 4.0f;
	float animationTimer = 0;
	
	public PlayerBox_AccountDisplay accountDisplay;
	
	public void Initialize(PlayerBox_V2 playerBox_)
	{
		playerBox = playerBox_;
		
		animationTimer = 0;
		
		accountDisplay.SetVisibility(false);
		accountDisplay.targetOpacity = 1;
	}
	
	void Update()
	{
		// Position is set before the timer advances, so the first frame after Initialize uses
		// timer 0.
		accountDisplay.transform.localPosition = new Vector3(0, Map.map(movementCurve.Evaluate(animationTimer), 0, 1, -0.666f, 0), 0);
		
		animationTimer = Mathf.MoveTowards(animationTimer, 1, Time.deltaTime*animationSpeed);
	}
}
