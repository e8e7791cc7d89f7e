using UnityEngine;

public class PuckGraphic : MonoBehaviour {
	
	public float spinSpeed;
	
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0f, 0f, spinSpeed * Time.deltaTime);
		
		// Spin decays linearly by 25 degrees per second; a clamped spin of 500 takes 20 seconds to
		// stop.
		spinSpeed = Mathf.MoveTowards(spinSpeed, 0f, Time.deltaTime * 25);
	}
}
