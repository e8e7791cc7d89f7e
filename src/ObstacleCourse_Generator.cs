using UnityEngine;

public class ObstacleCourse_Generator : MonoBehaviour
{
	
	//declare the types of obstacle that make up the course
	public GameObject startElementPrefab; //at the start and end of the course
	public GameObject endElementPrefab;
	public GameObject spacerElementPrefab; //in between each element
	
	//prefabs for the series of elements that make up the course, these can be straight or make a turn
	public GameObject[] elementPrefabsStraight;
	public GameObject[] elementPrefabsCorner;

	//when a corner (or a few corners) is generated, this controlls the path of travel the ball will go down, 0 gives an equal chance of turning left or right
    private int pathDirection;

	//keeps track of how long it has been since the last curve was generated on the course,
	//a curve can only be generated after at least one straight element
    private int elementsSinceCorner;
	
	//keeps track of elements that have been spawned and manages the element lists, number starts at 0 and the element is the start block
    private int elementsSpawned;
	
	//length of the course in elements
	private int courseLength = 16;
	
	//list of all the elements, and the list of all the gaps (which are the same kind of element)
	//currently they are identical, but spacing could be different depending on control scheme or puck speed
	public ObstacleCourse_Element[] elementList;
	public ObstacleCourse_Element[] spacerList;
	
	//remember most recent pieces spawned to make sure the same piece doesn't appear twice in a row
	private int previousStraightPieceSpawned;
    private int previousCurvedPieceSpawned;
	
	void Start() {
		GenerateLevel();
	}
	
	//main generation function which sets up the list of elements
	//elements start and end with the spacer, only the start/end prefabs (containing starting/end markers) break this
	public void GenerateLevel()
	{
		//keep track of the types of straight/curved elements, meant to make this so the same element doesn't spawn twice, but didn't end up being neccesary
		previousStraightPieceSpawned = -1;
        previousCurvedPieceSpawned = -1;
		
		//set up course settings
        pathDirection = 0;
        elementsSinceCorner = 0;
        elementsSpawned = 0;

		//declare the element and spacer lists with the appropriate length
        elementList = new ObstacleCourse_Element[courseLength];
        // One spacer follows every element except the end piece, so with courseLength 16 there are
        // 15 spacers, indices 0 to 14.
        spacerList = new ObstacleCourse_Element[courseLength-1];

		//instantiate the start element
		GameObject newElementObject = Instantiate(startElementPrefab, Vector3.zero, Quaternion.identity) as GameObject;
		//set up the start element to work with the ObstacleCourse_Checkpoint class
		newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.GetComponent<ObstacleCourse_Checkpoint>().parentElement = newElementObject.GetComponent<ObstacleCourse_Element>();
		//set the element number and add the element to the element list
		newElementObject.GetComponent<ObstacleCourse_Element>().elementNumber = 0;
		elementList[elementsSpawned] = newElementObject.GetComponent<ObstacleCourse_Element>();
		
		//instantiate the first spacer
		GameObject newSpacerObject = Instantiate(spacerElementPrefab, newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.position, Quaternion.identity) as GameObject;
		//add the spacer to the spacer list
		spacerList[elementsSpawned] = newSpacerObject.GetComponent<ObstacleCourse_Element>();
		//increase the amount of elements spawned by 1
		elementsSpawned++;
		
		//generate a for loop (using the course length to determine the length) that spawns a certain number of elements through the AddElement function
		for(int i = 0; i < courseLength-2; i++)
		{
			AddElement();
		}
		
		//instantiate the end element
		GameObject newEndElementObject = Instantiate(endElementPrefab, spacerList[elementsSpawned-1].linkObject.transform.position, spacerList[elementsSpawned-1].linkObject.transform.rotation) as GameObject;
		//add the end element to the element list
		elementList[elementsSpawned] = newEndElementObject.GetComponent<ObstacleCourse_Element>();
		//set the element number and add the element to the element list
		newEndElementObject.GetComponent<ObstacleCourse_Element>().elementNumber = courseLength-1;
		//increase the amount of elements spawned by 1
		elementsSpawned++;
		
	}
	
	//spawn a new element small enough to fit within an element gap
	//alternate between straight and curve elements (if needed)
	public void AddElement()
	{
		bool spawnCurve = false;
		//if a curve hasn't already been generated recently, then there is a chance for a curve to be spawned, otherwise generate a straight element
                if(elementsSinceCorner > 0)
                {
                    // Each eligible slot has a 40% chance of becoming a curve.
                    if(UnityEngine.Random.value < 0.4f)
                    {
                        spawnCurve = true;
                    }
                    else
                    {
                        spawnCurve = false;
                    }
                }
                else
                {
                    spawnCurve = false;
                }
		
		//if statement is only true if a curve is to be generated (spawnCurve is used in parameters)
		if(spawnCurve)
		{
			int randomNumber = UnityEngine.Random.Range(0, elementPrefabsCorner.Length);
			
			//attempt to reduce frequency of the same object being spawned, seems to have been redundant
			int safetyIterationForRandomObjectCheck = 0;
			 // The retry cap of 50 stops an endless loop when there is only one corner prefab, in
			 // which case the repeat is accepted.
			 while(randomNumber == previousCurvedPieceSpawned && safetyIterationForRandomObjectCheck < 50)
			 {
			    safetyIterationForRandomObjectCheck++;
                randomNumber = UnityEngine.Random.Range(0, elementPrefabsCorner.Length);
			 }
			 previousCurvedPieceSpawned = randomNumber;
			 
			//spawn the new curve
			GameObject newElementObject = Instantiate(elementPrefabsCorner[randomNumber], spacerList[elementsSpawned-1].linkObject.transform.position, spacerList[elementsSpawned-1].linkObject.transform.rotation) as GameObject;
			//set up the start element to work with the ObstacleCourse_Checkpoint class
			newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.GetComponent<ObstacleCourse_Checkpoint>().parentElement = newElementObject.GetComponent<ObstacleCourse_Element>();
			//set the element number
			newElementObject.GetComponent<ObstacleCourse_Element>().elementNumber = elementsSpawned;
			
			
			//mirror the corner curve objects to prevent the course from just winding into even/smaller circles
			if(pathDirection == -1) //left last turn, so go right
			{
				newElementObject.transform.localScale = new Vector3(1,1,1);
				pathDirection = 0;
			}
			else if(pathDirection == 1) //right last turn, so go left
			{
				// Mirroring on x flips the link too, so it is rotated 180 degrees to keep the next
				// piece facing along the path.
				newElementObject.transform.localScale = new Vector3(-1,1,1);
				newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.Rotate(0,0,180);
				pathDirection = 0;
			}
			else if(pathDirection == 0) //not turning, so will pick a random direction to go
			{
				if(UnityEngine.Random.value < 0.5f) //turn left last turn
				{
					newElementObject.transform.localScale = new Vector3(1,1,1);
					pathDirection = 1;
				}
				else //turn right last turn
				{
					newElementObject.transform.localScale = new Vector3(-1,1,1);
					newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.Rotate(0,0,180);
					pathDirection = -1;
				}
			}
			
			elementsSinceCorner = 0;
			
			//add the new curve element to the element list
			elementList[elementsSpawned] = newElementObject.GetComponent<ObstacleCourse_Element>();

			//spawn a spacer in between where the previous spacer was and where this new element was placed
			GameObject newSpacerObject = Instantiate(spacerElementPrefab, newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.position, newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.rotation) as GameObject;
			//add the new spacer to the spacer list
			spacerList[elementsSpawned] = newSpacerObject.GetComponent<ObstacleCourse_Element>();
			
			
			//add the number of elements spawned by 1
			elementsSpawned++;
		}
		else
		{
			//spawn a straight element, all straight elements are the same length so it doesn't need to do some spaghetti math
			int randomNumber = UnityEngine.Random.Range(0, elementPrefabsStraight.Length);

			//reduce frequency of same piece spawning twice
			 int safetyIterationForRandomObjectCheck = 0;
			 while(randomNumber == previousStraightPieceSpawned && safetyIterationForRandomObjectCheck < 50)
			 {
			    safetyIterationForRandomObjectCheck++;
                randomNumber = UnityEngine.Random.Range(0, elementPrefabsStraight.Length);
			 }
			 previousStraightPieceSpawned = randomNumber;

			//spawn the new straight element 
            GameObject newElementObject = Instantiate(elementPrefabsStraight[randomNumber], spacerList[elementsSpawned-1].linkObject.transform.position, spacerList[elementsSpawned-1].linkObject.transform.rotation) as GameObject;
			//set up the start element to work with the ObstacleCourse_Checkpoint class
			newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.GetComponent<ObstacleCourse_Checkpoint>().parentElement = newElementObject.GetComponent<ObstacleCourse_Element>();
			//set the element number
			newElementObject.GetComponent<ObstacleCourse_Element>().elementNumber = elementsSpawned;
			
			// Any straight piece makes the next slot eligible for a curve.
			elementsSinceCorner += 1;
			
			//add the new straight element to the element list
			elementList[elementsSpawned] = newElementObject.GetComponent<ObstacleCourse_Element>();

			//spawn a spacer in between where the previous spacer was and where this new element was placed
			GameObject newSpacerObject = Instantiate(spacerElementPrefab, newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.position, newElementObject.GetComponent<ObstacleCourse_Element>().linkObject.transform.rotation) as GameObject;
			//add the new spacer to the spacer list
			spacerList[elementsSpawned] = newSpacerObject.GetComponent<ObstacleCourse_Element>();
			
			
			//add the number of elements spawned by 1
			elementsSpawned++;
		}
	}
}
