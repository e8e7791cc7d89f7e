/*
 * Grows a "hold to go back" line along the linePoints path while any back input is held:
 * Backspace, Escape, or a B_P1 to B_P8 button. Releasing the input, or having the options panel
 * open, resets the line to nothing. Reaching the end clears the team-color and player-selection
 * statics and loads the main menu scene. A background line along the full path is redrawn every
 * frame, offset one unit along z.
 */
using UnityEngine;

public class BackArrowLine : MonoBehaviour {
	
	private bool growing;
	
	public GameObject lineObject;
	public GameObject lineBackground;
	public GameObject[] linePoints;
	public GameObject arrowTip;
	
	private float arrowSpeed = 2;
	
	private float arrowTimer;
	
	void Update () {

		lineBackground.GetComponent<LineRenderer>().SetVertexCount(linePoints.Length);
	
		for(int x = 0; x < linePoints.Length; x++)
		{
			lineBackground.GetComponent<LineRenderer>().SetPosition(x,linePoints[x].transform.position+new Vector3(0,0,1));
		}
		
		growing = false;
		if(Input.GetKey(KeyCode.Backspace) || Input.GetKey(KeyCode.Escape))
		{
			growing = true;
		}
		for(int x = 1; x < 9; x++)
		{
			if(Input.GetButton("B_P" + x))
			{
				growing = true;
			}
		}
		
		if(growing && !MenuGlobals.menuManager.playerSelectionOptions_Manager.optionsOpened)
		{
			// Dividing by the current segment's length makes arrowTimer gain one unit per segment
			// at a constant world speed: a 4-unit segment gives speed 0.25, so with arrowSpeed 2
			// the timer rises 0.5 per second and that segment takes 2 seconds.
			float speed = 1.0f/Vector3.Distance(linePoints[Mathf.Clamp((int)arrowTimer,0,linePoints.Length-1)].transform.position,linePoints[Mathf.Clamp((int)arrowTimer+1,0,linePoints.Length-1)].transform.position);

			arrowTimer = Mathf.MoveTowards(arrowTimer,linePoints.Length,Time.deltaTime*speed*arrowSpeed);
			
			// The whole part of the timer gives the finished points, plus one growing vertex, and
			// at least 2 vertices are kept: at timer 1.3 it draws 3 vertices, points 0 and 1
			// exactly and vertex 2 at 30% of the way from point 1 to point 2.
			int numberToDraw = Mathf.Clamp((int)arrowTimer + 2,2,linePoints.Length);
			
			lineObject.GetComponent<LineRenderer>().SetVertexCount(numberToDraw);

			
			for(int x = 0; x < numberToDraw; x++)
			{			
				if(x < arrowTimer)
				{
					lineObject.GetComponent<LineRenderer>().SetPosition(x,linePoints[x].transform.position);
				}
				else
				{
					// The x > 0 guard keeps linePoints[x-1] in range at the first vertex.
					if(x > 0)
					{
						lineObject.GetComponent<LineRenderer>().SetPosition(x,Vector3.Lerp(linePoints[x-1].transform.position,linePoints[x].transform.position,Map.map(arrowTimer,x-1,x,0,1)));
					}
				}

			}
			
		}
		else
		{
			arrowTimer = 0;
			lineObject.GetComponent<LineRenderer>().SetVertexCount(0);
		}
		
		// The tip appears only in the last tenth of a unit before completion.
		arrowTip.SetActive(arrowTimer > linePoints.Length-0.1f);
		if(arrowTimer >= linePoints.Length)
		{
			ColorManager.colorsAssigned = false;
			PlayerSelectionManager_V2.players = new System.Collections.Generic.List<PlayerData>();
			Application.LoadLevel("MainMenuNew");
		}
	}
}
