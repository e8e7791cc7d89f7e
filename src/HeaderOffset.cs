/*
 * Raises the object by an amount that grows as the aspect ratio narrows: 0 at 16:9, 3 at 1:1.
 * Footers move down instead.
 */
using UnityEngine;

public class HeaderOffset : MonoBehaviour {
	public bool footer;

	void Update () {
		float aspect = (float)Screen.width/(float)Screen.height;
		float aspectOffset = Map.map(aspect,1.77777f,1,0,3);
		if(footer) aspectOffset = -aspectOffset;
		transform.localPosition = new Vector3(0,aspectOffset,0);
	}
}
