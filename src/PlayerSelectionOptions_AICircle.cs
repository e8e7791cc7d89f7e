/*
 * Grows or shrinks a circle: ActivateCircle sets the target to 1 or 0. Update moves currentSize
 * toward it at 6 per second and scales the object uniformly from 0 up to 2.5 along scaleCurve.
 */
using UnityEngine;

public class PlayerSelectionOptions_AICircle : MonoBehaviour
{	
	public float targetSize;
	public float currentSize = 0;
	
	float scaleSpeed = 6.0f;
	
	public AnimationCurve scaleCurve;
	
	public void ActivateCircle(bool circleActive)
	{
		if (circleActive)
			targetSize = 1.0f;
		else
			targetSize = 0;
	}
	
	void Update()
	{
		transform.localScale = Vector3.one * Map.map(scaleCurve.Evaluate(currentSize), 0,1, 0, 5/2.0f);
		
		currentSize = Mathf.MoveTowards(currentSize, targetSize, Time.deltaTime*scaleSpeed);
	}
}
