/*
 * Stores the AudioSource's starting volume in Start, then each frame multiplies it by the global
 * effects volume, so the source keeps its relative loudness.
 */
using UnityEngine;

public class MenuSoundEffectsVolume : MonoBehaviour
{
    private float startingVolume;

    void Start()
    {
        startingVolume = gameObject.GetComponent<AudioSource>().volume;
    }

    void Update()
    {
        //Sets the volume of the game.
        gameObject.GetComponent<AudioSource>().volume = startingVolume * VolumeManager.effectsVolume;
    }

}
