/*
 * Holds a serialized list of BloodSplatter entries; contains no logic.
 */
using UnityEngine;
using System.Collections.Generic;

public class BloodSplatterManager : MonoBehaviour
{
	public List<BloodSplatter> bloodSplatters;
}
