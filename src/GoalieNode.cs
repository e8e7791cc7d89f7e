using UnityEngine;

public class GoalieNode : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // Only the renderer is hidden. The object stays active in the scene.
        renderer.enabled = false;
	}
}
