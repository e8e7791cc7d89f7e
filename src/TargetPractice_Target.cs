using UnityEngine;

public class TargetPractice_Target : MonoBehaviour
{
	public GameObject brokenTargetPrefab;
	
	void Start()
	{
		//make sure the ball isn't colliding
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		
		// Random spin only changes the look and how the broken pieces scatter.
		transform.Rotate(0, 0, Random.Range(0, 360));
	}
	
	void OnTriggerEnter2D(Collider2D c)
	{
		if(c.gameObject.GetComponent<Puck>()) //if touched by the puck, break and add to the score
		{
			GameObject newBrokenTargetPrefab = Instantiate(brokenTargetPrefab, transform.position, transform.rotation) as GameObject;
			
			for(int i=0; i < newBrokenTargetPrefab.transform.childCount; i++)
			{
				//send pieces away with collided puck's direction and a little extra force
				//after experimentation, this looks the most appropriate way to have the pieces blow away looking
				Vector2 tempForce = new Vector2(c.rigidbody2D.velocity.x*5f+Random.Range(-20f, 20f),
				c.rigidbody2D.velocity.y*5f+Random.Range(-20f, 20f));
				//change in puck velocity is so high that this looks funny and I don't want to load in dynamic prefabs, so subtract with forward kick
				tempForce -= (Vector2)(newBrokenTargetPrefab.transform.position-newBrokenTargetPrefab.transform.GetChild(i).position).normalized*200.0f;
				newBrokenTargetPrefab.transform.GetChild(i).rigidbody2D.AddForce(tempForce);
				newBrokenTargetPrefab.transform.GetChild(i).rigidbody2D.AddTorque((float)Random.Range(-5, 5));
			}
			// Counts one hit per target because the target is destroyed straight after.
			ChallengeManager.challengeScore++; //the manager ends the challenge once this reaches 10
			
			Destroy (gameObject);
		}
	}
}
