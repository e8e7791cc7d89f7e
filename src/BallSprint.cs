/*
 * While a sprint button is held and no puck is carried, keeps one SpeedAddition on BallData and
 * applies a force against the velocity. Releasing the button or carrying the puck removes the
 * addition.
 */
using UnityEngine;

public class BallSprint : MonoBehaviour {
	bool sprinting;
	SpeedAddition sprintSpeed;

	void Update () {
		if (Globals.gameManager.replayManager.replaying)
			return;

		// Reset each frame, so any frame without sprinting removes the addition below.
		sprinting = false;
		if (Input.GetButton (GetComponent<BallInput>().buttonName_sprint) || Input.GetButton (GetComponent<BallInput>().buttonName_sprintAlt)) {
			if (GetComponent<BallData>().carryObject == null) {
				if (sprintSpeed == null) {
					sprintSpeed = new SpeedAddition (-700, false, false, 0, 0);
					GetComponent<BallData> ().AddAdditionalSpeed (sprintSpeed);
				}
				sprinting = true;

				// The force is -velocity × 80 × deltaTime; at a velocity of (5, 0) and 60 fps it
				// is about (-6.67, 0).
				rigidbody2D.AddForce (-rigidbody2D.velocity * 80 * Time.deltaTime);
			}
		}

		if (!sprinting && sprintSpeed != null) {
			GetComponent<BallData> ().RemoveAdditionalSpeed (sprintSpeed);
			sprintSpeed = null;
		}
	}
}
