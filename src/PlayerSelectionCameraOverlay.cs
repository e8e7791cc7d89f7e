/*
 * Fits the orthographic view to the screen's aspect ratio and builds a 2×128 texture for the
 * ScreenOverlay. Team 1's colour fills the lower rows and team 0's the upper rows, with a light
 * band and white edges between them.
 */
using UnityEngine;

public class PlayerSelectionCameraOverlay : MonoBehaviour
{
	public Camera guiCamera;
	
	public void SetColor(Color team0Color, Color team1Color)
	{
		float ratio = (float)Screen.width/(float)Screen.height;
		
		// Map.map is given 16:9 (1.777) to 4:3 (1.333), which it maps to a line width of 0.125 to
		// 0.1 and a view size of 7 to 9.3.
		float lineWidth = Map.map(ratio,1.777f,1.333f,0.125f,0.1f);
		
		float viewSize = Map.map(ratio,1.777f, 1.333f, 7f, 9.3f);
		
		camera.orthographicSize = viewSize;
		guiCamera.orthographicSize = viewSize;
		
		Texture2D linesTexture = new Texture2D(2, 128);
		for (int x=0; x<2; x++) {
		    for (int y=0; y<128; y++) {
				
				// With lineWidth 0.125 the thresholds are 48 and 80. Rows 0–46 get team1Color, row
				// 47 is white, rows 48–79 are the band, row 80 is white, and rows 81–127 get
				// team0Color.
				int firstLineThreshold = (int)(128*(0.5f-lineWidth));
				int secondLineThreshold = (int)(128*(0.5f+lineWidth));
				
		        if (y < firstLineThreshold-1)
				{
					linesTexture.SetPixel(x, y, team1Color);
				}
				else if (y < firstLineThreshold)
				{
					linesTexture.SetPixel(x, y, Color.white);
				}
				else if (y < secondLineThreshold)
				{
					linesTexture.SetPixel(x, y, Color.Lerp(Color.grey,Color.white,0.333f));
				}
				else if (y < secondLineThreshold+1)
				{
					linesTexture.SetPixel(x, y, Color.white);
				}
				else
				{
					linesTexture.SetPixel(x, y, team0Color);
				}
		    }
		}
		
		// Point filtering keeps the row boundaries hard instead of blending neighbouring colours.
		linesTexture.filterMode = FilterMode.Point;
		linesTexture.Apply();
		
		GetComponent<ScreenOverlay>().texture = linesTexture;
	}
	
	// Use this for initialization
	void Start ()
	{
		// ColorManager.team1Color is passed as team 0's colour, the same pairing AddPlayer uses.
		SetColor(ColorManager.GetColor(ColorManager.team1Color),ColorManager.GetColor(ColorManager.team2Color));
	}
}
