/*
 * Animates one letter slot. Each frame it moves opacity, brightness and size toward targets set by
 * its owner, draws brightness as grey and opacity through fadeCurve as alpha, and scales the slot
 * from its starting scale.
 */
using UnityEngine;

public class PlayerBox_Letter : MonoBehaviour
{
	public float targetOpacity = 0.0f;
	public float currentOpacity = 0.0f;
	
	public float targetBrightness = 0.0f;
	public float currentBrightness = 0.0f;
	
	public float currentSize = 0.0f;
	public float targetSize = 0.0f;
	
	public AnimationCurve fadeCurve;
	
	private Vector3 startingScale;
	
	public float fadeSpeed = 6.0f;
	
	/// <summary>
	/// Sets opacity at once with no fade, which lets a scroll make slots appear or vanish
	/// immediately.
	/// </summary>
	public void SetVisibility(bool visible)
	{
		if (visible)
		{
			renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
			targetOpacity = 1.0f;
			currentOpacity = 1.0f;
		}
		else
		{
			renderer.material.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			targetOpacity = 0.0f;
			currentOpacity = 0.0f;
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// Size multiplies this scale, so a size of 0 collapses the letter.
		startingScale = transform.localScale;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (currentOpacity != targetOpacity)
		{
			currentOpacity = Mathf.MoveTowards(currentOpacity, targetOpacity, Time.deltaTime * fadeSpeed);
		}
		
		if (currentBrightness != targetBrightness)
		{
			currentBrightness = Mathf.MoveTowards(currentBrightness, targetBrightness, Time.deltaTime * fadeSpeed);
		}
		
		if (currentSize != targetSize)
		{
			// Size moves twice as fast as the other values: at fadeSpeed 6 it covers 1.333 in
			// about 0.11 s.
			currentSize = Mathf.MoveTowards(currentSize, targetSize, Time.deltaTime * fadeSpeed * 2.0f);
		}
		
		renderer.material.color = new Color(currentBrightness, currentBrightness, currentBrightness, fadeCurve.Evaluate(currentOpacity));
		transform.localScale = startingScale * currentSize;
	}
}
