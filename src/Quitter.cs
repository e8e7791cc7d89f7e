using UnityEngine;

public class Quitter : MonoBehaviour {


	public void QuitGame () {
        Application.Quit();
    }
	

	// Update is called once per frame
	void Update () {
        // Escape quits straight away, with no confirmation.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            QuitGame();
        }
	}
}
