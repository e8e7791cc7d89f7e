using UnityEngine;

public class TargetPractice_MovingTarget : MonoBehaviour
{
	public float centerY; //determined by the generator
	public float movementRadius;
	
	public AnimationCurve movementCurve;
	
	private float movementTimer;
	private float movementSpeed;
	
	// Use this for initialization
	void Start()
	{
		// Speed is inversely proportional to radius, so every target travels at about the same
		// world speed; radius 3 gives 0.175 curve units per second.
		movementSpeed = 1/movementRadius*(0.525f); //speed the thing moves at
	}
	
	// Update is called once per frame
	void Update()
	{
		Vector3 temp = transform.position;
		temp.y = centerY+movementCurve.Evaluate(movementTimer)*movementRadius; //based on animation curve
		movementTimer += Time.deltaTime*movementSpeed; //keep moving the curve
		transform.position = temp;
	}
}
