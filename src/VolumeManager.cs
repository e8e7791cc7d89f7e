/*
 * Global volume levels shared as statics; SoundManager multiplies each effect's volume by
 * effectsVolume.
 */
using UnityEngine;

public class VolumeManager : MonoBehaviour {
	
	public static float musicVolume = 1.0f;
	public static float effectsVolume = 1.0f;
}
