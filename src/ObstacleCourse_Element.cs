/*
 * Numbered course piece with a corner flag; on start it hides its link object's renderer.
 */
using UnityEngine;

public class ObstacleCourse_Element : MonoBehaviour {
	public GameObject linkObject;
	
	public bool corner;
	
	public int elementNumber;
		
	// Use this for initialization
	void Start () {
		linkObject.renderer.enabled = false;
	}
	
}
