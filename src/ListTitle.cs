/*
 * Eases a menu title toward its target position, starting it two units above so it drops into
 * place when a list opens.
 */
using UnityEngine;

public class ListTitle : MonoBehaviour {

	public Vector3 targetPosition;
	
	void Update () {
		// At 60 fps the factor is about 0.33, so a third of the remaining gap closes each frame.
		transform.localPosition = Vector3.Lerp(transform.localPosition, targetPosition, Time.deltaTime * 20);
	}
	
	public void InitiliazeMenuList() {
		transform.localPosition = targetPosition + new Vector3(0,2.0f,0);
	}
	
}
