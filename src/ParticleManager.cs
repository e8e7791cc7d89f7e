/*
 * Holds particle prefabs for other scripts to spawn. ReplayManager indexes checkParticlesPrefabs
 * by the checked ball's team color cast to int, so that array must follow TeamColor order.
 */
using UnityEngine;

public class ParticleManager : MonoBehaviour {
	
	public GameObject checkParticlesPrefabBlue;
	public GameObject checkParticlesPrefabRed;
	
	public GameObject activateBoostParticlePrefab;
	public GameObject thrustParticlePrefab;
	
	public GameObject respawnParticlePrefabBlue;
	public GameObject respawnParticlePrefabRed;
	
	public GameObject fireworksParticlePrefabBlue;
	public GameObject fireworksParticlePrefabRed;
	
	public GameObject shootParticlesPrefab;
	
	public GameObject[] fireworksParticlesPrefabs;
	public GameObject[] checkParticlesPrefabs;
	public GameObject[] respawnParticlesPrefabs;
}
