/*
 * Holds an array of goal materials assigned on the component.
 */
using UnityEngine;

public class GoalMaterialManager : MonoBehaviour {
	public Material[] goalMaterials;
}
