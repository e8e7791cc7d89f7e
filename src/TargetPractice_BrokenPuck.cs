using UnityEngine;

public class TargetPractice_BrokenPuck : MonoBehaviour
{
	
	public AnimationCurve fadeCurve;
	/// <summary>
	/// MoveTowards clamps the timer at 2, so the fade runs from 0 to 2 and the object is destroyed
	/// on the frame after it arrives.
	/// </summary>
	private float fadeTimer; //curve is two seconds long
	private Color currentColor; //white, but fading to transparent
	/// <summary>
	/// At speed 2 the timer reaches 2 in one second.
	/// </summary>
	private float fadeSpeed = 2f; //progresses through the graph 2x per second
	
	void Start()
	{
		currentColor = new Color(1f, 1f, 1f, 1f);
		// Each broken target raises crowd excitement by 0.4.
		Globals.gameManager.cheeringManager.actionLevel += 0.4f;
		
		Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringOoohSounds[Random.Range(0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 
		8, 0.4f, 1, true, Vector3.zero);
	}
	
	// Update is called once per frame
	public void Update()
	{
		//destroy the broken pieces when the fade has finished
		if(fadeTimer >= 2)  Destroy (gameObject);
		
		//progress through graph over time
		fadeTimer = Mathf.MoveTowards(fadeTimer, 2f, Time.deltaTime*fadeSpeed);
		currentColor.a = fadeCurve.Evaluate(fadeTimer);
		
		for(int i = 0; i < transform.childCount; i++)
		{
			// Every child piece gets the same faded colour; the children must have renderers.
			transform.GetChild(i).renderer.material.color = currentColor;
		}
	}
}
