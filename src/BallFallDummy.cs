using UnityEngine;

public class BallFallDummy : MonoBehaviour {

	public GameObject coloredParts;
	public TextMesh nameTag;
	public GameObject[] symbols;
	public GameObject robotHead;
	
	public GameObject sparkleEffects;
	public GameObject toxicEffects;
	public GameObject neonEffects;
	public GameObject goldEffects;
	public GameObject fireEffects;
	
	private float fallSpeed;
	private float gravity = 20f;
	
	public void Initialize(int teamColor, string playerName, int symbolNumber, bool AI) {
	
		coloredParts.renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[teamColor];

		if(AI) {
			robotHead.SetActive(true);
			// AI players get the robot head and no name. Human players show the symbol whose index
			// they chose instead.
			robotHead.renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[teamColor];
		} else {
			symbols[symbolNumber].SetActive(true);
			symbols[symbolNumber].renderer.material = Globals.gameManager.ballMaterialManager.ballMaterials[teamColor];
		}

		if(AI) {
			nameTag.text = string.Empty;
		} else {
			nameTag.text = playerName;
		}

		// Team colors 8 through 12 each switch on one matching effect object. Lower values switch
		// on none.
		if(teamColor == 8) {
			sparkleEffects.SetActive(true);
		} else if(teamColor == 9) {
			toxicEffects.SetActive(true);
		} else if(teamColor == 10) {
			neonEffects.SetActive(true);
		} else if(teamColor == 11) {
			goldEffects.SetActive(true);
		} else if(teamColor == 12) {
			fireEffects.SetActive(true);
		}
			
		// At a gravity of 20 the dummy has moved about 640 units along z by then, far out of view.
		Destroy(gameObject, 8f);
		
	}
	
	void Update() {
	
		// The speed rises 20 per second, so after 1 second it moves at 20 units per second.
		fallSpeed += Time.deltaTime * gravity;
		transform.position += Vector3.forward * fallSpeed * Time.deltaTime;
		
	}
}
