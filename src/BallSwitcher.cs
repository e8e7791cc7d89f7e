/*
 * Hands control of one ball to a human and gives the ball that human was driving to the AI.
 * SwitchWith is called on the ball that gains the player, with otherBall being the ball they
 * leave. It turns off this ball's robot indicator and AI flag, copies in the player's input names
 * and name tag, then turns otherBall's robot indicator and AI flag on and clears its input names
 * and name tag.
 */
using UnityEngine;

public class BallSwitcher : MonoBehaviour {
	//1) enable ball movement
	//2) set AI false
	//3) assign input axis names based on joystick number
	//4) assign player name
	//5) repeat for previously controlled ball, basically do opposite

	public void SwitchWith(BallData otherBall){
		// Both balls end with BallMovement enabled and baseSpeed 600, so the switch resets speed
		// on each side.
		GetComponent<BallData>().robotIndicator.SetActive(false);
		GetComponent<BallMovement>().enabled = true;
		GetComponent<BallData>().AI = false;
		GetComponent<BallData>().baseSpeed = 600f;
		
		// The joystick number is read from otherBall's playerData, because that ball still holds
		// the switching player's data. This ball's playerData is not touched.
		int joystickNumber = otherBall.GetComponent<BallData>().playerData.joystickNum;
		// Joystick 0 stands for keyboard and mouse. Here shoot and its alternate share one button
		// name, and charge, its alternate and both sprint names share another.
		if(joystickNumber == 0){
			GetComponent<BallInput>().axisName_x1 = "HorizontalKeyboard";
			GetComponent<BallInput>().axisName_y1 = "VerticalKeyboard";
			GetComponent<BallInput>().axisName_x2 = "Mouse X";
			GetComponent<BallInput>().axisName_y2 = "Mouse Y";
			GetComponent<BallInput>().buttonName_shoot = "ShootKeyboard";
			GetComponent<BallInput>().buttonName_shootAlt = "ShootKeyboard";
			GetComponent<BallInput>().buttonName_charge = "ChargeKeyboard";
			GetComponent<BallInput>().buttonName_chargeAlt = "ChargeKeyboard";
			GetComponent<BallInput>().buttonName_sprint = "ChargeKeyboard";
			GetComponent<BallInput>().buttonName_sprintAlt = "ChargeKeyboard";
		} else {
			// Other numbers build per-player names, so joystick 2 gives "Joystick1X_P2" and
			// "R1_P2".
			GetComponent<BallInput>().axisName_x1 = "Joystick1X_P" + joystickNumber;
			GetComponent<BallInput>().axisName_y1 = "Joystick1Y_P" + joystickNumber;
			GetComponent<BallInput>().axisName_x2 = "Joystick2X_P" + joystickNumber;
			GetComponent<BallInput>().axisName_y2 = "Joystick2Y_P" + joystickNumber;
			GetComponent<BallInput>().buttonName_shoot = "R1_P" + joystickNumber;
			GetComponent<BallInput>().buttonName_shootAlt = "A_P" + joystickNumber;
			GetComponent<BallInput>().buttonName_charge = "L1_P" + joystickNumber;
			GetComponent<BallInput>().buttonName_chargeAlt = "B_P" + joystickNumber;
			// Sprint reuses the charge buttons (L1 and B) for the same player.
			GetComponent<BallInput>().buttonName_sprint = "L1_P" + joystickNumber;
			GetComponent<BallInput>().buttonName_sprintAlt = "B_P" + joystickNumber;
		}
		GetComponent<BallNameTag>().enabled = true;
		// The name is copied here, before otherBall's tag is cleared further down. Reversing that
		// order would copy an empty name.
		GetComponent<BallNameTag>().nameTag.text = otherBall.GetComponent<BallNameTag>().nameTag.text;

		otherBall.robotIndicator.SetActive(true);
		otherBall.GetComponent<BallMovement>().enabled = true;
		otherBall.AI = true;
		otherBall.baseSpeed = 600f;
		// Empty axis and button names leave otherBall with no player input bindings while the AI
		// drives it.
		otherBall.GetComponent<BallInput>().axisName_x1 = string.Empty;
		otherBall.GetComponent<BallInput>().axisName_y1 = string.Empty;
		otherBall.GetComponent<BallInput>().axisName_x2 = string.Empty;
		otherBall.GetComponent<BallInput>().axisName_y2 = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_shoot = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_shootAlt = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_charge = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_chargeAlt = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_sprint = string.Empty;
		otherBall.GetComponent<BallInput>().buttonName_sprintAlt = string.Empty;
		otherBall.GetComponent<BallNameTag>().nameTag.text = string.Empty;
		otherBall.GetComponent<BallNameTag>().enabled = false;
	}



}
