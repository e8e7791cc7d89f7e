using UnityEngine;

/// <summary>
/// Sets Globals.inGame to be whatever's in our bool
/// </summary>
public class inGameToggle : MonoBehaviour {
    public bool inGame;

    void Awake()
    {
        // Set in Awake so the value is in place before other scripts' Start runs.
        Globals.inGame = inGame;
    }

}
