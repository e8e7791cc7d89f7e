/*
 * On start, switches to fullscreen at the width and height of the last entry in
 * Screen.resolutions.
 */
using UnityEngine;

public class SetResolution : MonoBehaviour {

	// Use this for initialization
	void Start () {

        Resolution[] resolutions = Screen.resolutions;
        Screen.SetResolution(resolutions[resolutions.Length-1].width, resolutions[resolutions.Length - 1].height, true);

	}
	
}
