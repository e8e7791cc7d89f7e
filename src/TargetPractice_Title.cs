/*
 * Clears this TextMesh's text three seconds after the object starts.
 */
using UnityEngine;

public class TargetPractice_Title : MonoBehaviour
{
	void Start()
	{
		Invoke("MakeBlank", 3f);
	}
	
	public void MakeBlank()
	{
		GetComponent<TextMesh>().text = "";
	}
}
