/*
 * Pulses a scroll arrow: currentSize grows toward 1 at 4 per second and scales startingSize.
 * Setting it to 0.25 regrows it in about 0.19 s.
 */
using UnityEngine;

public class PlayerBox_ScrollArrow : MonoBehaviour
{
	public float currentSize = 0;
	public Vector3 startingSize;
	float scaleSpeed = 4.0f;
	
	void Start()
	{
		transform.localScale = startingSize*currentSize;
	}
	
	void Update()
	{
		currentSize = Mathf.MoveTowards(currentSize, 1, Time.deltaTime*scaleSpeed);
		transform.localScale = startingSize*currentSize;
	}
}
