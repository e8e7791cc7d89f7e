/*
 * Stores the AudioSource's starting volume in Start, then each frame multiplies it by the global
 * music volume, so the source keeps its own relative loudness.
 */
using UnityEngine;

public class MenuMusicEffectsVolume : MonoBehaviour
{
    private float startingVolume;

    void Start()
    {
        startingVolume = gameObject.GetComponent<AudioSource>().volume;
    }

    void Update()
    {
        //Sets the volume of the game.
        gameObject.GetComponent<AudioSource>().volume = startingVolume * VolumeManager.musicVolume;
    }

}
