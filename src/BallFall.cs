/*
 * Detects a ball leaving the ground and turns it into a fall. A falling dummy copy takes over the
 * visible plunge while the real ball is killed without blood and queued to respawn. Update also
 * sinks the ball's own mesh while the fallen flag is set.
 */
using UnityEngine;

public class BallFall : MonoBehaviour {
	
	private float fallSpeed;
	
	// Used to detect a ball being off-world (ie. off of the ground)
	private Collider2D[] groundOverlap;
	/// <summary>
	/// This is a bit mask with only the Ground layer set, so the overlap test sees ground colliders
	/// only.
	/// </summary>
	private int groundMask;
	
	private bool onTheGround;
	
	public GameObject ballFallDummy;
	
	public void Fall() {
	
		if(Globals.gameManager.replayManager.replaying) {
			return;
		}
		
		// Kill sets alive to false, so this block runs once per life even though Update keeps
		// calling Fall while the ball is off the ground.
		if(!GetComponent<BallData>().fallen && GetComponent<BallData>().alive) {
			
			GameObject dummy = Instantiate(ballFallDummy, transform.position, transform.rotation) as GameObject;
			// Copying the velocity lets the dummy keep moving the way the ball was going.
			dummy.rigidbody2D.velocity = rigidbody2D.velocity;
			
			// Set dummy color here
			dummy.GetComponent<BallFallDummy>().Initialize((int)GetComponent<BallData>().playerData.teamColor, GetComponent<BallData>().playerData.account.name, GetComponent<BallData>().playerData.account.symbol, 
			GetComponent<BallData>().playerData.AI);
			
			GetComponent<BallDeathRespawn>().Kill(false);
			GetComponent<BallDeathRespawn>().StartRespawn();
			
			// Play an 'Ooh' sound
			if(Random.value < 0.4f) {
				Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.cheeringOoohSounds[Random.Range(0, Globals.gameManager.soundManager.cheeringOoohSounds.Length)], 3f, 0.333f, 1f, true);
			}
			
		}
	}
	
	public void FallRespawn() {
		
		if(Globals.gameManager.replayManager.replaying) {
			return;
		}
		
		GetComponent<BallDeathRespawn>().deathPosition = transform.position;
		GetComponent<BallDeathRespawn>().StartRespawn();
		// The default respawn length of 5 leaves 3 seconds. The lerp in BallDeathRespawn then
		// starts at 2/5, so the ball jumps 40% of the way toward the spawn point.
		GetComponent<BallDeathRespawn>().respawnTimer -= 2f;
		
	}
	
	void Start() {
		
		groundOverlap = new Collider2D[10];
		groundMask = 1 << LayerMask.NameToLayer("Ground");
		
		onTheGround = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Globals.gameManager.replayManager.replaying) {
			return;
		}
		
		
		// Only whether any overlap exists matters. The buffer of 10 just gives the non-allocating
		// query somewhere to write.
		onTheGround = Physics2D.OverlapCircleNonAlloc(transform.position, 0.4f, groundOverlap, groundMask) > 0;
		
		if(GetComponent<BallData>().fallen) {
			
			// The fall speed grows by 20 per second, so the mesh sinks along z faster and faster.
			fallSpeed += Time.deltaTime * 20f;
			
			GetComponent<BallData>().ballMesh.transform.localPosition += Vector3.forward * Time.deltaTime * fallSpeed;
			
		} else {
			
			if(!onTheGround) {
				Fall();
			}
			
		}
		
	}
}
