/*
 * Bounces an object sideways from its start position by up to 0.333 units, to the right or left
 * per the right flag, repeating every π/4 (about 0.79) seconds.
 */
using UnityEngine;

public class BouncingBracket : MonoBehaviour {
	
	public bool right;
	
	private Vector3 startPosition;
	
	private void Start () {
		startPosition = transform.localPosition;
	}
	
	private void Update () {
		if(right) {
			transform.localPosition = startPosition + new Vector3(Mathf.Abs(Mathf.Sin(Time.time * 4)) * 0.333f, 0, 0);
		}
		else
			transform.localPosition = startPosition + new Vector3(-Mathf.Abs(Mathf.Sin(Time.time * 4)) * 0.333f, 0, 0);
	}
}
