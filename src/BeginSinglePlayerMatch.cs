using UnityEngine;

public class BeginSinglePlayerMatch : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartTargetPractice();
	}
	
	public void StartTargetPractice ()
	{
	}
}
