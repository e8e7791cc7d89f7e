/*
 * Each frame applies a force of axis1Input × BallData.totalSpeed × deltaTime. When the player
 * can't move, it instead applies a force against the velocity. Mass is copied from BallData every
 * frame.
 */
using UnityEngine;

public class BallMovement : MonoBehaviour {
	public Vector2 forceVector;

	void Update () {
		if (Globals.gameManager.replayManager.replaying)
			return;

		if (GetComponent<BallData>().canMove) {
			forceVector = GetComponent<BallInput>().axis1Input * GetComponent<BallData>().totalSpeed;
		}
		else {
			forceVector = -rigidbody2D.velocity;
		}
		rigidbody2D.mass = GetComponent<BallData>().mass;
		if (forceVector.magnitude > 0) {
			rigidbody2D.AddForce (forceVector * Time.deltaTime);
		}
	}
}
