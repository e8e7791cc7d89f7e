// Stand-in for the outside ScreenOverlay image effect: holds the overlay texture; nothing is drawn.
using UnityEngine;

public class ScreenOverlay : MonoBehaviour
{
	public Texture2D texture;
}
