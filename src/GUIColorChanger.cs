/*
 * Each frame eases every listed object's material colour toward color's RGB, keeping the object's
 * own alpha, at lerp factor deltaTime times 16.
 */
using UnityEngine;

public class GUIColorChanger : MonoBehaviour {
	
	public Color color;
	
	public GameObject[] objects;
	
	private float lerpSpeed = 16.0f;
	
	// Update is called once per frame
	void Update () {
		foreach (GameObject g in objects)
		{
			Color targetColor = new Color(color.r, color.g, color.b, g.renderer.material.color.a);
			g.renderer.material.color = Color.Lerp(g.renderer.material.color, targetColor, Time.deltaTime * lerpSpeed);
		}
	}
}
