/*
 * Walks a gradient over time: speed is cycles per second, and the position wraps back by 1 after
 * passing 1, so speed 0.5 gives a two-second loop.
 */
using UnityEngine;

public class TextColorCycle : MonoBehaviour 
{
	public Gradient gradient;
	
	public float speed;
	
	public float startTime;
	
	private float currentTime;
	
	void Start()
	{
		currentTime = startTime;
	}
	
	void Update()
	{
		currentTime += Time.deltaTime * speed;
		
		if(currentTime > 1f)
		{
			currentTime -= 1f;
		}
		
		this.GetComponent <TextMesh>().color = gradient.Evaluate(currentTime);
	}
}
