using UnityEngine;

/// <summary>
/// Keeps the mouse cursor hidden, hiding it again whenever you click
/// </summary>
public class HideMouse : MonoBehaviour {

	// Use this for initialization
	void Start () {

        Screen.showCursor = false;

	}
	
	// Update is called once per frame
	void Update () {

        // Hides the cursor again on a left or right click.
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
        {
            Screen.showCursor = false;
        }

	}
}
