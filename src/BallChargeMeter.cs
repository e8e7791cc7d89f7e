/*
 * Draws the ball's charge as an arc of a circle with a LineRenderer. The arc is hidden while
 * nothing is carried, and its two end angles follow BallHandling's charge each frame.
 */
using UnityEngine;

public class BallChargeMeter : MonoBehaviour {
	
	public int numSegments;
	public float circleRadius;
	public LineRenderer lineRenderer;
	public BallHandling ballHandlingScript;
	public BallData ballDataScript;
	
	public Vector3 offset;

	private float startAngle;
	private float endAngle;
	
	// Update is called once per frame
	void Update () {
	
		if(ballDataScript.carryObject == null) {
			lineRenderer.enabled = false;
			return;
		}
		
		lineRenderer.enabled = true;
		
		// At a charge of 0.5 both angles are -90, so the arc is empty. At 3 they reach -270 and
		// 90, a full circle that grows both ways from the bottom.
		startAngle = Mathf.Clamp(Map.map(ballHandlingScript.ballCharge, 0.5f, 3f, -90f, -270f), -270f, -90f);
		endAngle = Mathf.Clamp(Map.map(ballHandlingScript.ballCharge, 0.5f, 3f, -90f, 90f), -90f, 90f);
		
		if(Globals.gameManager.replayManager.replaying) {
			// In a replay both angles are 0, so every point collapses onto (circleRadius, 0).
			startAngle = 0f;
			endAngle = 0f;
		}
		
		for(int i = 0;i<numSegments;i++) {
			float angle = Map.map(i, 0, numSegments - 1, startAngle, endAngle);
			Vector3 pos = new Vector3(Mathf.Cos(angle*Mathf.Deg2Rad)*circleRadius, Mathf.Sin(angle*Mathf.Deg2Rad)*circleRadius, 0);
			lineRenderer.SetPosition(i, pos);
		}
		
	}
}
