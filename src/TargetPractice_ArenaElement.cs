using UnityEngine;

//just need to pin everything in the element down
public class TargetPractice_ArenaElement : MonoBehaviour
{
	public GameObject direction; //used for navigating the target by other elements
	public TargetPractice_Target target;	
}
