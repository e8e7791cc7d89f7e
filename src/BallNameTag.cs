/*
 * After movement each frame, places the name text above the player. The offset and scale come from
 * the camera's orthographicSize through Map.map with the 7..12 range.
 */
using UnityEngine;

public class BallNameTag : MonoBehaviour {
	public TextMesh nameTag;

	void LateUpdate () {
		// AI players turn this component off on its first LateUpdate.
		if (GetComponent<BallData> ().playerData.AI) {
			this.enabled = false;
			return;
		}

		float camSize = Globals.gameManager.gameCam.camera.orthographicSize;
		nameTag.gameObject.transform.position = transform.position + Vector3.up * Map.map (camSize, 7, 12, 0.45f, 0.65f) - Vector3.forward;
		nameTag.gameObject.transform.rotation = Quaternion.identity;
		nameTag.gameObject.transform.localScale = Vector3.one * Map.map (camSize, 7, 12, 0.1f, 0.17f);

		// The name only shows while the player is alive and not fallen.
		if (GetComponent<BallData> ().alive && !GetComponent<BallData> ().fallen) {
			nameTag.text = GetComponent<BallData> ().playerData.account.name;
		}
		else {
			nameTag.text = string.Empty;
		}
	}
}
