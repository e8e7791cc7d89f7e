/*
 * Pulses the material's alpha between min and max, following a sine wave driven by timer at the
 * given speed. RGB is kept from the starting colour.
 */
using UnityEngine;

public class GUI_OscillateFade : MonoBehaviour {

	public float timer;
	public float speed;
	public float min;
	public float max;
	Color startingColor;

	void Start () {
		startingColor = renderer.material.color;
	}
	
	void Update () {
		timer += Time.deltaTime * speed;

		// Sin over −1..1 is passed through Map.map into the min..max range.
		startingColor.a = Map.map(Mathf.Sin (timer),-1f,1f,min,max);
		renderer.material.color = startingColor;
	}
}
