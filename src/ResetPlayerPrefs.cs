using UnityEngine;

/// <summary>
/// Resets all PlayerPrefs if you hit SHIFT+P
/// </summary>
public class ResetPlayerPrefs : MonoBehaviour {

	void Update () {

        if ( Input.GetKeyDown(KeyCode.P) ) {

            // Shift is required, so a plain P press doesn't wipe saved settings.
            if ( Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift) ){

                // Deletes every saved key, not just this game's options.
                PlayerPrefs.DeleteAll();
            }

        }
	}

}
