/*
 * Tints the ball's trail in its team colour at 20% alpha, then each frame stretches or shrinks the
 * trail's length with the ball's speed.
 */
using UnityEngine;

public class BallTrail : MonoBehaviour {
	public TrailRenderer trail;
	public Color blueTrailColor;
	public Color redTrailColor;

	void Start(){
		Color trailColor = ColorManager.GetColor(GetComponent<BallData>().team.teamColor);
		trailColor.a = 0.2f;
		trail.material.SetColor("_TintColor", trailColor);
	}

	void Update(){
		// Map.map takes the speed against the 8–15 range and its result is clamped to 0–0.25
		// seconds. The trail time eases toward it at a rate of six times the frame time.
		trail.time = Mathf.Lerp(trail.time, Mathf.Clamp(Map.map(rigidbody2D.velocity.magnitude,8f,15f,0f,0.25f),0f,0.25f), Time.deltaTime * 6f);
	}
}
