using UnityEngine;

/// <summary>
/// Keeps this object at a fixed offset from its parent every frame, so it follows the parent while
/// staying independent of the parent's rotation and scale.
/// </summary>
public class ToxicGlow : MonoBehaviour {
	private Vector3 offset;
	// Use this for initialization
	void Start () {
		offset = new Vector3(0f, -0.05f, 0.16f);
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position = (this.transform.parent.position + offset);
	}
}
