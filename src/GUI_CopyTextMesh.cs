/*
 * Every frame, mirrors the parent's TextMesh text into this object's TextMesh.
 */
using UnityEngine;

public class GUI_CopyTextMesh : MonoBehaviour {

	void Update () {
		GetComponent<TextMesh>().text = transform.parent.GetComponent<TextMesh>().text;
	}
}
