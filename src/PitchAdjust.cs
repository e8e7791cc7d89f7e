/*
 * Each frame, pitch becomes the starting pitch times Time.timeScale, so slow motion deepens it.
 */
using UnityEngine;

public class PitchAdjust : MonoBehaviour
{
	private float normalPitch;
	
	void Start()
	{
		normalPitch = GetComponent<AudioSource>().pitch;
	}
	
	void Update()
	{
		GetComponent<AudioSource>().pitch = normalPitch*Time.timeScale;
	}
}
