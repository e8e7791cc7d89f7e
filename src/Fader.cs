using UnityEngine;

public class Fader : MonoBehaviour
{
	private float targetAlpha;
	private Color targetColor;
	
	public AudioSource fadeSound;
	
	
	// Use this for initialization
	void Start ()
	{
		targetColor = renderer.material.color;
		// Starts fading toward transparent from the material's own alpha.
		targetAlpha = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 0.62 alpha per second, so a full fade takes about 1.6 seconds.
		targetColor.a = Mathf.MoveTowards(targetColor.a, targetAlpha, Time.deltaTime * .62f);
		renderer.material.color = targetColor;
	}
	
	public void BeginFade()
	{
		targetAlpha = 1;
		fadeSound.Play();
	}
}
