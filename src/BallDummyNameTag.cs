/*
 * Each frame after movement, keeps a name tag upright above the ball and a step toward the camera.
 * Its height and size grow as the orthographic camera zooms out from 7 to 12.
 */
using UnityEngine;

public class BallDummyNameTag : MonoBehaviour {

	public TextMesh nameTag;

	void LateUpdate() {
	
		float camOrthoSize = Globals.gameManager.gameCam.camera.orthographicSize;
		
		nameTag.gameObject.transform.position = transform.position + Vector3.up * Map.map(camOrthoSize, 7f, 12f, 0.45f, 0.65f) - Vector3.forward;
		nameTag.gameObject.transform.rotation = Quaternion.identity;
		nameTag.gameObject.transform.localScale = Vector3.one * Map.map(camOrthoSize, 7f, 12f, 0.1f, 0.17f);

	}
	
}
