/*
 * Applies the inspector-chosen transparency sort mode to this camera once, at start.
 */
using UnityEngine;

public class CameraSortMode : MonoBehaviour {

	public TransparencySortMode sortMode;
	void Start () {
		camera.transparencySortMode = sortMode;
	}

}
