/*
 * Turns this object so it looks like it rolls with another object's 2D velocity: horizontal motion
 * spins it about Y, vertical motion about X.
 */
using UnityEngine;

public class BallCatRoll : MonoBehaviour {

	public GameObject objectWithRigidbody;

	private float rotSpeed = 90f;
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(0f, -objectWithRigidbody.rigidbody2D.velocity.x * Time.deltaTime * rotSpeed, 0f);
		transform.Rotate(objectWithRigidbody.rigidbody2D.velocity.y * Time.deltaTime * rotSpeed, 0f, 0f);
		
	}
}
