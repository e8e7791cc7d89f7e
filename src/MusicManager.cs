/*
 * Plays a random song, avoiding the previous scene's pick, and fades toward a target volume scaled
 * by the global music setting. It ducks the volume while the game is paused and restarts the song
 * at a higher pitch once sudden death begins.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour {

    public AudioClip[] songs;
    /// <summary>
    /// Static, so the previous pick survives scene loads; it starts at 0.
    /// </summary>
    public static int lastPlayedClip;
	
	private bool suddenDeath = false;
	
    private float targetVolume = 0.25f;
    private float musicVolume = 0.25f;
    private float fadeSpeed = 0.25f;
    
    public void FadeOutMusic() {
        targetVolume = 0.0f;
    }
	
	// Use this for initialization
	void Start () {
	    // A repeat pick moves to the next song and wraps around. Example: with 4 songs and a last
	    // pick of 3, a roll of 3 becomes 4 and wraps to 0. With one song, the pick is always 0.
	    int tempClipNum = Random.Range(0, songs.Length);
        if (tempClipNum == lastPlayedClip) {
            tempClipNum++;
            if (tempClipNum >= songs.Length) {
                tempClipNum = 0;
            }
        }
	    
        lastPlayedClip = tempClipNum;
        
	    GetComponent<AudioSource>().volume = musicVolume*VolumeManager.musicVolume;
	    GetComponent<AudioSource>().clip = songs[tempClipNum];
	    GetComponent<AudioSource>().Play();
	    
	}
	
	// Update is called once per frame
	void Update () {
        if (musicVolume != targetVolume) {
            // At 0.25 per second, a fade from 0.25 to 0 takes one second. The fade keeps running
            // while paused, but the paused volume below overrides it.
            musicVolume = Mathf.MoveTowards(musicVolume, targetVolume, Time.deltaTime * fadeSpeed);
        }
		
		if(Globals.gameManager.pauseMenuManager.paused){
			
			GetComponent<AudioSource>().volume = 0.0666f*VolumeManager.musicVolume;
			
		} else {
			GetComponent<AudioSource>().volume = musicVolume*VolumeManager.musicVolume;
		}
			
		// The private flag makes this run only once per scene. It restarts the current song from
		// the beginning at 1.125 pitch.
		if(Globals.gameManager.suddenDeath == true && suddenDeath == false){
			suddenDeath = true;
			GetComponent<AudioSource>().time = 0.0f;
			GetComponent<AudioSource>().pitch = 1.125f;
			GetComponent<AudioSource>().Play();
		}
	}
}
