/*
 * Holds ball materials assigned in the Inspector; contains no logic.
 */
using UnityEngine;

public class BallMaterialManager : MonoBehaviour
{
	public Material[] ballMaterials;
}
