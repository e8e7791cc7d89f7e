/*
 * Scrolls the end-of-game stats panel vertically. Keys and joystick sticks move a target value,
 * and the panel's position eases toward that target each frame.
 */
using UnityEngine;

public class EndGameStatsScroller : MonoBehaviour {

	float targetScroll = 0f;
	public float maxScroll;
	float scrollSpeed = 3f;

	void Update () {
		transform.position = Vector3.Lerp(transform.position,new Vector3(0f,targetScroll,0f),Time.deltaTime * 10f);

		if(Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow)){
			targetScroll-= Time.deltaTime * scrollSpeed;
		}
		if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow)){
			targetScroll+= Time.deltaTime * scrollSpeed;
		}
		// Stick input from players 1 to 8 is summed, so several sticks pushed together scroll
		// faster.
		for(int i = 1; i <= 8; i++){
			targetScroll+= Time.deltaTime * scrollSpeed * Input.GetAxis("Joystick1Y_P" + i);
		}
		// The clamp keeps the target between 0 and maxScroll however long a key is held.
		targetScroll = Mathf.Clamp(targetScroll,0f,maxScroll);
	}
}
