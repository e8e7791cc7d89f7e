/*
 * Gives one specific account a fire effect that is parented to its ball. Update turns the fire's
 * emission on while the ball is alive and on the ground and turns it off otherwise.
 */
using UnityEngine;

public class BallFire : MonoBehaviour {
	
	public GameObject fireParticlesPrefab;
	private GameObject fireParticlesInstance;
	private bool onFire;
	
	void Start() {
	
		onFire = false;
		
		// Any other account leaves onFire false, so SetParticlesActive and Update do nothing for
		// it.
		if(GetComponent<BallData>().playerData.account.name != "PLAYER FLAME") {
			return;
		}
		
		onFire = true;
		
		fireParticlesInstance = Instantiate(fireParticlesPrefab, transform.position, Quaternion.Euler(180f, 0f, 0f)) as GameObject;
		
		fireParticlesInstance.transform.parent = transform;
		
	}
	
	public void SetParticlesActive(bool active) {
		
		if(!onFire) {
			return;
		}
		
		fireParticlesInstance.particleSystem.enableEmission = active;
		
		// Only direct children of the effect are toggled. Deeper particle systems keep their own
		// emission setting.
		for(int i = 0;i < fireParticlesInstance.transform.childCount;i++) {
			fireParticlesInstance.transform.GetChild(i).particleSystem.enableEmission = active;
		}
		
	}
	
	void Update() {
		
		// During a replay emission is left as it was, since alive and fallen are not being driven.
		if(!onFire || Globals.gameManager.replayManager.replaying) {
			return;
		}
		
		if(GetComponent<BallData>().alive && !GetComponent<BallData>().fallen) {
			SetParticlesActive(true);
		} else {
			SetParticlesActive(false);
		}
		
	}
	
}
