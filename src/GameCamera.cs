/*
 * Drives the orthographic game camera. Target practice gets a fixed position, with zoom taken from
 * a curve of the screen aspect. In other modes the camera takes a bounding box of camera-visible
 * balls, plus the loose puck, and chooses by priority: a replay close-up on the puck, the arena's
 * framing during the start countdown or once the match has been over for one second, and otherwise
 * centring on the box with zoom scaled to its size.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour {
	float matchOverTimer = 0f;

	//target practice zoom curve
	public AnimationCurve targetPracticeZoomCurve;

	float lerpSpeed = 10f;

	void Update () {
		// Returning early skips all bounding-box work in target practice.
		if(Globals.gameManager.targetPractice){
			//calculate aspect ratio
			float aspect = (float)Screen.width / (float)Screen.height;

			transform.position = new Vector3(20f,-7f,-30f);

			camera.orthographicSize = targetPracticeZoomCurve.Evaluate(aspect);
			return;
		}

		if(Globals.gameManager.matchOver){
			// This counts time since matchOver went true. The arena framing waits until more than
			// one second has passed.
			matchOverTimer += Time.deltaTime;
		}

		// Infinite starting bounds let the first included position set both min and max.
		Vector2 minPoint = new Vector2(Mathf.Infinity,Mathf.Infinity);
		Vector2 maxPoint = new Vector2(Mathf.NegativeInfinity,Mathf.NegativeInfinity);
		foreach(TeamData t in Globals.gameManager.teams){
			foreach(BallData b in t.members){
				if(b.visibleByCamera){
					if(b.transform.position.x < minPoint.x){
						minPoint.x = b.transform.position.x;
					}
					if(b.transform.position.y < minPoint.y){
						minPoint.y = b.transform.position.y;
					}
					if(b.transform.position.x > maxPoint.x){
						maxPoint.x = b.transform.position.x;
					}
					if(b.transform.position.y > maxPoint.y){
						maxPoint.y = b.transform.position.y;
					}
				}
			}
		}
		// The puck widens the box only when nobody carries it and the mode is not obstacle course.
		if(Globals.gameManager.puck.GetComponent<Puck>().carryer == null){
			if(!Globals.gameManager.obstacleCourse){
				if(Globals.gameManager.puck.transform.position.x < minPoint.x){
					minPoint.x = Globals.gameManager.puck.transform.position.x;
				}
				if(Globals.gameManager.puck.transform.position.y < minPoint.y){
					minPoint.y = Globals.gameManager.puck.transform.position.y;
				}
				if(Globals.gameManager.puck.transform.position.x > maxPoint.x){
					maxPoint.x = Globals.gameManager.puck.transform.position.x;
				}
				if(Globals.gameManager.puck.transform.position.y > maxPoint.y){
					maxPoint.y = Globals.gameManager.puck.transform.position.y;
				}
			}
		}

		// The width is converted to vertical units by height/width, so it can be compared with the
		// height. For example, a box 16 wide and 5 tall on 1920×1080 gives 16·1080/1920 = 9, so
		// diff = 9.
		float diff = Mathf.Abs(minPoint.x - maxPoint.x) * Screen.height/Screen.width;
		if(Mathf.Abs(minPoint.y - maxPoint.y) > diff){
			diff = Mathf.Abs(minPoint.y - maxPoint.y);
		}

		if(Globals.gameManager.replayManager.replaying){
			camera.orthographicSize = 8f;

			// In every branch, y is offset by −12 and z is set to −20.
			transform.position = Vector3.Lerp(transform.position, new Vector3(Globals.gameManager.puck.transform.position.x, Globals.gameManager.puck.transform.position.y-12f,-20f), Time.deltaTime * lerpSpeed * 2f);
		} else if(Globals.gameManager.startCountdown > 0f){
			camera.orthographicSize = Mathf.Lerp(camera.orthographicSize,Globals.gameManager.currentArena.cameraZoom, Time.deltaTime * lerpSpeed);
			transform.position = Vector3.Lerp(transform.position,new Vector3(Globals.gameManager.currentArena.cameraOffset.x,Globals.gameManager.currentArena.cameraOffset.y-12f,-20f),Time.deltaTime * lerpSpeed);
		} else if(Globals.gameManager.matchOver && matchOverTimer > 1f){
			camera.orthographicSize = Mathf.Lerp(camera.orthographicSize,Globals.gameManager.currentArena.cameraZoom, Time.deltaTime * lerpSpeed);
			// This moves at a quarter of the normal lerp speed, for a slower pull back after the
			// match.
			transform.position = Vector3.Lerp(transform.position,new Vector3(Globals.gameManager.currentArena.cameraOffset.x,Globals.gameManager.currentArena.cameraOffset.y-12f,-20f),Time.deltaTime * (lerpSpeed/4f));
		} else {
			if(Globals.gameManager.obstacleCourse){
				// The obstacle course adds 5 to the zoom, on top of the clamped minimum of 7.
				camera.orthographicSize = Mathf.Lerp(camera.orthographicSize, Mathf.Clamp(Map.map(diff,5f,15f,7f,11f),7f,Mathf.Infinity) + 5f, Time.deltaTime * lerpSpeed);
			} else {
				camera.orthographicSize = Mathf.Lerp(camera.orthographicSize, Mathf.Clamp(Map.map(diff,5f,15f,7f,12f),7f,Mathf.Infinity), Time.deltaTime * lerpSpeed);
			}
			transform.position = Vector3.Lerp(transform.position,new Vector3((minPoint.x + maxPoint.x)/2,(minPoint.y + maxPoint.y)/2-12f,-20f),Time.deltaTime * lerpSpeed);
		}
	}

}
