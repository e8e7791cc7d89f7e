using UnityEngine;

public class GUI_Cursor : MonoBehaviour {

	public Camera guiCamera;
	public Camera gameCamera;

	public GameObject player;

	void Start(){
		//find player with joystick 0, if not there then deactivate game object
		player = null;
		// If more than one ball uses joystick 0, the last one found is the one used.
		for(int i = 0; i < Globals.gameManager.teams.Count; i++){
			for(int x = 0; x < Globals.gameManager.teams[i].members.Count; x++){
				if(Globals.gameManager.teams[i].members[x].playerData.joystickNum == 0){
					player = Globals.gameManager.teams[i].members[x].gameObject;
				}
			}
		}
		if(player == null){
			gameObject.SetActive(false);
		}
	}

	void Update () {
		if(player != null){
			// Both renderers are switched off every frame, so the cursor is placed and turned but
			// never drawn.
			renderer.enabled = false;	
			transform.GetChild(0).gameObject.renderer.enabled = false;
			
			//set posiion based on mouse position
			transform.position = guiCamera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,10f));
			// The child sits slightly offset and behind, as a drop shadow.
			transform.GetChild(0).transform.position = transform.position + new Vector3(0.01f,-0.02f,0.1f);
			//set rotation based on mouse position and player position
			Vector3 mousePos = guiCamera.WorldToScreenPoint(new Vector3(transform.position.x,transform.position.y, 0f));
			Vector3 playerPos = gameCamera.WorldToScreenPoint(new Vector3(player.transform.position.x,player.transform.position.y,0f));
			// 57.29578 converts radians to degrees; subtracting 90 makes the sprite's up axis face
			// the mouse.
			transform.rotation = Quaternion.Euler(0f,0f,Mathf.Atan2(mousePos.y-playerPos.y,mousePos.x-playerPos.x)*57.29578f-90f);
		}
	}
}
