// Stand-in for the outside GrayscaleEffect image effect: a component only switched on and off (enabled); nothing is drawn.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
}
