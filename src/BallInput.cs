/*
 * Reads human input each frame into axis1Input, used for movement, and axis2Input, used for
 * aiming, from the axis names set on this component. Other scripts read these vectors and the
 * button names. For AI players the vectors are left untouched.
 */
using UnityEngine;

public class BallInput : MonoBehaviour {
	public Vector2 axis1Input;
	public Vector2 axis2Input;
	public string axisName_x1;
	public string axisName_y1;
	public string axisName_x2;
	public string axisName_y2;
	public string axisName_charge;
	public string buttonName_charge;
	public string buttonName_chargeAlt;
	public string buttonName_shoot;
	public string buttonName_shootAlt;
	public string buttonName_sprint;
	public string buttonName_sprintAlt;

	void Start () {
		axis1Input = new Vector2 ();
		axis2Input = new Vector2 ();
	}
	
	void Update () {
		if (!this.GetComponent<BallData>().AI) {
			// The vertical movement axis is negated.
			axis1Input = new Vector2 (Input.GetAxis (axisName_x1), -Input.GetAxis (axisName_y1));
			// Clamping to unit length keeps diagonals from being faster: (1, 1), magnitude 1.41,
			// becomes about (0.71, 0.71).
			if (axis1Input.magnitude > 1)
				axis1Input = axis1Input.normalized;

			axis2Input = new Vector2 (Input.GetAxis (axisName_x2), Input.GetAxis (axisName_y2));
			if (axis2Input.magnitude > 1)
				axis2Input = axis2Input.normalized;
		}
	}
}
