using UnityEngine;

/// <summary>
/// Publishes the scene's GameManager as a static and starts the match from Awake.
/// </summary>
public class Globals : MonoBehaviour {

	public static GameManager gameManager;
	public GameManager gameManagerAssigner;
	
	//Applies to whether we should display the blocking settings as "inGame" or as "notInGame".
	public static bool inGame = false;
	
	
	
	void Awake(){
		gameManager = gameManagerAssigner;
		// NewGame runs here, so anything that reads Globals.gameManager during setup needs this
		// Awake to have run first.
		gameManager.NewGame();
	}
}
