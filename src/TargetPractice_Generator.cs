using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Builds the target arena: three special elements first, then static and moving targets that a
/// shot from the player line can reach.
/// </summary>
public class TargetPractice_Generator : MonoBehaviour
{
	//prefab stuff that doesn't have anything to do with the artwork
	public GameObject[] arenaElementPrefabs; //actual scene pieces
	public List<TargetPractice_ArenaElement> arenaElements; //generated stage 1
	public List<TargetPractice_Target> targets; //generated stage 2
	
	public GameObject playerLine;
	public GameObject playerLineStart;
	public GameObject playerLineEnd;
	
	public GameObject targetPrefab;
	public GameObject movingTargetPrefab;
	
	public GameObject tileArrayPrefab; //debugging
	
	//stage 1 is generating elements, appropriate for the three tiles they go on
	//stage 2 is placing the targets according to what elements were generated
	
	//###variables used in both stages
	int obstructionMask;

	//###stage 1 (placing elements and such)
	
	//element counter
	int elementCount;
	
	//x positions of the three special elements, shuffled before use
	float[] specialXPositions;
	
	//prefab numbers of the three special elements, no prefab is picked twice
	int[] specialElements;
	
	//grid of occupied tiles, 40 wide and 20 tall
	bool[,] tileArray;
	
	//###stage 2 (placing targets)
	
	//###number generation algorithm
	
	//generate and place special elements fist
	
	//then place static and moving targets at random positions that can be hit from the player line
	
	//reset the scene if it fails too many times since this isn't a ludum dare
	public void GenerateLevel()
	{

		// Grid indices match world units: tile [x, y] covers the point (x, y).
		tileArray = new bool[40, 20];
		obstructionMask = 1<<LayerMask.NameToLayer("TargetPracticeObstruction");
		
		arenaElements = new List<TargetPractice_ArenaElement>();
		targets = new List<TargetPractice_Target>();
		
		//set up the x positions of each special pre-generated target
		specialXPositions = new float[3]{Random.Range(25,31), Random.Range(17.5f, 22.5f), Random.Range(13, 15)};
		
		for(int i = 0; i < 10; i++)
		{
			int slot1 = Random.Range(0, 3);
			int slot2 = Random.Range(0, 3);
			float tempXPosition = specialXPositions[slot1];
			specialXPositions[slot1] = specialXPositions[slot2];
			specialXPositions[slot2] = tempXPosition;
		}
		
		specialElements = new int[3];
		
		int selectElementTries = 0;
		int specialsSelected = 0;
		// Picks three distinct prefab indices; with fewer than three prefabs this can never
		// finish, so the 100 try cap returns and skips the rest of generation.
		while(specialsSelected < 3)
		{
			int prefabNumber = Random.Range(0, arenaElementPrefabs.Length);
			
			bool selectedAlready = false;
			for(int i = 0; i < specialsSelected; i++)
			{
				if(specialElements[i] == prefabNumber)
				{
					selectedAlready = true;
				}
			}
			if(!selectedAlready)
			{
				specialElements[specialsSelected] = prefabNumber;
				specialsSelected++;
			}
			
			selectElementTries++;
			if(selectElementTries > 100)
			{
				return; //no possible way to get there I just don't want it to lock up on failure
			}
		}
		
		//as each special element (designed to guarentee some hits that aren't impossible shots) is placed, make space for it
		for(int i = 0; i < 3; i++)
		{
			int xPosition = (int)specialXPositions[i];
			// Specials are spread evenly in height: i = 0, 1, 2 maps to y = 3, 10, 17.
			int yPosition = (int)Map.map(i, 0, 2, 3, 17);
			
			PlaceSpecial(specialElements[i], xPosition, yPosition);
			
			// Reserves 7 by 5 tiles around each special, from x-2 to x+4 and y-2 to y+2, clipped
			// to the grid's height.
			for(int x = -2; x < 5; x++)
			{
				for(int y = -2; y < 3; y++)
				{
					if(yPosition+y > 0 && yPosition+y < 20)
					{
						tileArray[xPosition+x, yPosition+y] = true;
					}
				}
			}
		}
		
		int specialTargetsPlaced = 0;
		//static targets are placed 
		for(int i = 0; i < 500; i++)
		{

			//if possible, place a special target as often as possible for the first few attempts
			int xPosition = Random.Range(10,35);
			if(specialTargetsPlaced < 3)
			{
				// The first targets are aimed near the special x positions, offset -3 to +8; the
				// index stays below 3 because the loop stops as soon as this count reaches 4.
				xPosition = (int)(specialXPositions[specialTargetsPlaced] + Random.Range(-3f, 8f));
			}
			
			if(PlaceStaticTarget(xPosition, (int)Random.Range(5f,15f))) specialTargetsPlaced++; //increase the count of special targets placed when it succeeds
			if(specialTargetsPlaced >= 4) 
			{
				// Setting i to 500 ends the loop.
				i = 500; //stop using special targets as much as often after the first 4 have been spawned
			}
		}
		
		//special moving targets are placed
		int specialMovingTargetsPlaced = 0;
		for(int i = 0; i < 500; i++)
		{
			//if possible, place a special target as often as possible for the first few attempts
			int xPosition;
			if(i < 250)
			{
				// In the first 250 tries the index stays in range because the loop stops once 3
				// moving targets are placed.
				xPosition = (int)(specialXPositions[specialMovingTargetsPlaced] + Random.Range(-3f, 8f));
			}
			else
			{
				xPosition = Random.Range(10,35);
			}
			if(PlaceMovingTarget(xPosition, (int)Random.Range(5f,15f), (int)Random.Range(2f,5f))) specialMovingTargetsPlaced++;
			if(specialMovingTargetsPlaced >= 3)
			{
				i = 500;
			}
			
			
		}
		
		// The 3 specials' own targets count toward the 10 needed; anything short is filled with
		// static targets, and the scene is reloaded if 200 tries are not enough.
		if(specialTargetsPlaced + specialMovingTargetsPlaced + 3 < 10)
		{
			int targetTries = 0;
			while(targetTries < 200 && specialTargetsPlaced + specialMovingTargetsPlaced + 3 < 10)
			{
				targetTries++;
				if(PlaceStaticTarget(Random.Range(11,35), (int)Random.Range(5f,15f))) specialTargetsPlaced++;
			}
			
			//if this still doesn't make up for some reason, reload the level
			if(targetTries >= 200)
			{
				Application.LoadLevel("Arena3D");
			}
		}
	}
	
	//prefab ids to be placed
	//xPosition and yPosition are the absolute position that the special element should be placed at
	public void PlaceSpecial(int prefabNumber, int xPosition, int yPosition)
	{
		// Specials are rotated 270 degrees about z, and each adds its built-in target to the list.
		GameObject newElementObject = Instantiate (arenaElementPrefabs[prefabNumber], new Vector3(xPosition,yPosition,0), Quaternion.Euler(0, 0, 270)) as GameObject;
		arenaElements.Add(newElementObject.GetComponent<TargetPractice_ArenaElement>());
		targets.Add(newElementObject.GetComponent<TargetPractice_ArenaElement>().target);
		
	}
	
	//generic target on a line, place this a lot
	public bool PlaceStaticTarget(int xPosition, int yPosition)
	{
		for(int repeat = 0; repeat < 10; repeat++) //try the thing 10 times to make sure it hits, I wouldn't write code this awful for a non-ludum dare game
		{
			// Casts toward ten points along the player line; the target is valid only if the first
			// obstruction hit is the line itself, meaning a clear shot path exists.
			RaycastHit2D hit = Physics2D.CircleCast(new Vector3(xPosition, yPosition, 0),
			0.75f,
			Vector3.Lerp(playerLineStart.transform.position, playerLineEnd.transform.position, ((float)repeat/10)) - new Vector3(xPosition, yPosition, 0), 100, obstructionMask);
			
			if(hit && hit.transform.gameObject == playerLine)
			{
				bool goodHit = true;
				// Needs the surrounding 3 by 3 tiles free and then claims them, so targets never
				// overlap.
				for(int x = -1; x < 2; x++)
				{
					for(int y = -1; y < 2; y++)
					{
						if(tileArray[xPosition+x, yPosition+y] == true) goodHit = false;
					}
				}
				
				
				if(goodHit)
				{
					GameObject newElementObject = Instantiate (targetPrefab, new Vector3(xPosition, yPosition,0), Quaternion.Euler(0, 180, 0)) as GameObject;
					targets.Add(newElementObject.GetComponent<TargetPractice_Target>());
					
					for(int x = -1; x < 2; x++)
					{
						for(int y = -1; y < 2; y++)
						{
							tileArray[xPosition+x, yPosition+y] = true;
						}
					}
					return true;
				}
			}
		}
		return false;
	}
	
	
	//moving target, keep the range between 0 and tileArray's height because there isn't enough vertical space for it to swing around
	public bool PlaceMovingTarget(int xPosition, int yPosition, int movementRadius)
	{
		for(int repeat = -1; repeat < 2; repeat++) //try three heights along the movement range
		{
			// Checks the centre and points a third of the radius above and below it; only one
			// needs a clear shot.
			float centerY = yPosition+(movementRadius/3f)*repeat;
			
			for(int repeatB = 0; repeatB < 10; repeatB++)
			{
				RaycastHit2D hit = Physics2D.CircleCast(new Vector3(xPosition, centerY, 0),
				0.75f,
				Vector3.Lerp(playerLineStart.transform.position, playerLineEnd.transform.position, ((float)repeatB/10)) - new Vector3(xPosition, centerY, 0), 100, obstructionMask);
				
				if(hit && hit.transform.gameObject == playerLine)
				{
					bool goodHit = true;
					// The whole vertical travel, yPosition minus radius to plus radius, must be
					// free and inside the grid's 0 to 19 rows.
					for(int y = -movementRadius; y < movementRadius+1; y++)
					{

						if(yPosition+y > -1 && yPosition+y < 20)
						{
							if(tileArray[xPosition, yPosition+y] == true) goodHit = false;
						}
						else
						{
							goodHit = false;
						}
					}
					
					
					if(goodHit)
					{
						GameObject newElementObject = Instantiate (movingTargetPrefab, new Vector3(xPosition, yPosition,0), Quaternion.Euler(0, 180, 0)) as GameObject;
						// The moving target swings around yPosition, not the test height centerY
						// that found the clear shot.
						newElementObject.GetComponent<TargetPractice_MovingTarget>().centerY = yPosition;
						newElementObject.GetComponent<TargetPractice_MovingTarget>().movementRadius = movementRadius;
						targets.Add(newElementObject.GetComponent<TargetPractice_Target>());
						
						for(int y = -movementRadius; y < movementRadius+1; y++)
						{
							tileArray[xPosition, yPosition+y] = true;
						}
						return true;
					}
				}
			}
		}
		return false;
	}
	
	//debugging
	
	public void AssignTileArrayThing()
	{
		// Shows one tile per grid cell, red where occupied.
		for(int i = 0; i < 40; i++)
		{
			for(int j = 0; j < 20; j++)
			{
				GameObject newElementObject = Instantiate (tileArrayPrefab, new Vector3(i,j,0), Quaternion.identity) as GameObject;
				if(tileArray[i,j] == true) newElementObject.renderer.material.color = Color.red;
			}
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		Globals.gameManager.targetPractice = true;
		// The shared puck is hidden; this mode spawns its own pucks.
		Globals.gameManager.puck.SetActive(false);
		GenerateLevel();
	}
}
