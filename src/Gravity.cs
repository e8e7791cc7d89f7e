/*
 * Pushes the body downward every frame with a force scaled by frame time.
 */
using UnityEngine;

public class Gravity : MonoBehaviour {
	private void Update () {
		rigidbody2D.AddForce(new Vector2(0, -1000) * Time.deltaTime);
	}
}
