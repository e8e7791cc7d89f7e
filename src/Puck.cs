/*
 * Drives the puck. Update tracks its carrier, shrinks the trail while it is carried and grows it
 * back to its starting length once it is free, and steers its colour toward neutral. It also
 * counts down the shot and fire timers and sends the puck back to its last safe spot when it
 * overlaps layer 17. FixedUpdate caps its speed at 90. Collisions set the graphic's spin and play
 * a rate-limited bounce sound, and lasting contact with dynamic scenery pushes the puck free.
 */
using UnityEngine;

public class Puck : MonoBehaviour {
	public GameObject lastLastCarryer;
	public GameObject lastCarryer;
	public GameObject carryer;
	
	public float mass;
	
	public Color[] teamColors;
	public Color neutralColor;
	
	private float lerpSpeed = 10f;
	
	public GameObject puckGraphic;
	public TrailRenderer trail;
	private float trailTime;
	
	private float timeSinceLastBounceSound;
	public bool beingShotAtGoal = false;
	public float beingShotAtGoalTimer = 0f;
	public float recentlyFiredTimer = 0f;
	
	public float passTimer = 0f;
	
	public bool disrespecting = false;
	
	private float stuckTimer = 0f;
	
	private Vector3 lastSafePosition;

	
	// Use this for initialization
	void Start () {
		trailTime = trail.time;
		timeSinceLastBounceSound = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		if (carryer != null)
		{
			lastCarryer = carryer;
			puckGraphic.GetComponent<PuckGraphic>().spinSpeed = 0f;
			trail.time = Mathf.MoveTowards(trail.time, 0f, Time.deltaTime * 2f);
			// Held at 2 while carried, so after release it counts down roughly two seconds since
			// the puck left its carrier.
			recentlyFiredTimer = 2f;
		}
		
		else
		{
			renderer.material.color = Color.Lerp (renderer.material.color, neutralColor, Time.deltaTime * lerpSpeed);
			
			trail.time = Mathf.MoveTowards(trail.time, trailTime, Time.deltaTime * 2f);
			
			if (recentlyFiredTimer >= 0f)
			{
				recentlyFiredTimer -= Time.deltaTime;
			}
		}
		
		// Climbs back to at most 1; a bounce sound needs more than 0.1 seconds since the last one.
		timeSinceLastBounceSound = Mathf.MoveTowards(timeSinceLastBounceSound, 1f, Time.deltaTime);
		
		if (beingShotAtGoal)
		{
			beingShotAtGoalTimer -= Time.deltaTime;
			
			if (beingShotAtGoalTimer <= 0f)
			{
				beingShotAtGoal = false;
			}
		}
		
		Vector3 toPosition = transform.position;
		
		// A segment only 0.01 units tall tests for overlap with layer 17 at the puck's position;
		// lastSafePosition is from the latest frame without such overlap.
		if (Physics2D.Linecast(new Vector3(toPosition.x, transform.position.y), new Vector3(transform.position.x, transform.position.y + .01f), (1 << 17)))
		{
			ResetPuck (lastSafePosition);
		}
		else
		{
			lastSafePosition = transform.position;
		}
		
		if (carryer != null && lastLastCarryer != null && lastLastCarryer.GetComponent<BallData>().team == carryer.GetComponent<BallData>().team)
		{
			passTimer += Time.deltaTime;
		}
	}
	
	void FixedUpdate()
	{
		Vector2 vel = this.rigidbody2D.velocity;
		
		// For example, a velocity of (120, 0) becomes (90, 0), keeping its direction.
		if (vel.magnitude > 90f)
		{
			this.rigidbody2D.velocity = this.rigidbody2D.velocity.normalized * 90f;
		}
	}
	
	public void ResetPuck(Vector3 position = new Vector3())
	{
		
		// Releases the puck from any carrier before moving it.
		if (carryer != null)
		{
			carryer.GetComponent<BallHandling>().Drop(this.gameObject, 0f, false);
		}
		
		lastCarryer = null;
		this.transform.position = position;
		this.rigidbody2D.velocity = Vector2.zero;
		this.rigidbody2D.angularVelocity = 0f;
		
		disrespecting = false;
	}
	
	void OnCollisionEnter2D (Collision2D c)
	{
		float spinSpeed;
		float controllerVibrationSpeed;
		float controllerVibrationStrength;
		
		Vector2 contact = c.contacts[0].normal;
		
		// Spin is the signed angle in degrees from the contact normal to the velocity, times 150
		// and times speed/2.5, clamped to ±500: 10° at speed 5 gives 3000, clamped to 500.
		spinSpeed = Mathf.DeltaAngle(Mathf.Atan2(contact.y, c.contacts[0].normal.x) * (180/Mathf.PI), Mathf.Atan2(this.rigidbody2D.velocity.y, this.rigidbody2D.velocity.x) * (180/Mathf.PI));
		spinSpeed = spinSpeed * 150f*(rigidbody2D.velocity.magnitude/2.5f);
		spinSpeed = Mathf.Clamp(spinSpeed, -500f, 500f);
		
		puckGraphic.GetComponent<PuckGraphic>().spinSpeed = spinSpeed;
		
		if (carryer == null)
		{
			controllerVibrationStrength = Map.map(rigidbody2D.velocity.magnitude, 0f, 50f, .1f, .8f);
			controllerVibrationSpeed = Map.map(this.rigidbody2D.velocity.magnitude, 0f, 90f, .5f, 1.333f);
			if (timeSinceLastBounceSound > 0.1f)
			{
				Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.wallBounceSound, 3f, controllerVibrationStrength, controllerVibrationSpeed);
				timeSinceLastBounceSound = 0f;
			}
		}
	}
	
	void OnCollisionStay2D (Collision2D c)
	{
		if (carryer == null)
		{
			if (c.collider.gameObject.layer == LayerMask.NameToLayer("DynamicScenery"))
			{
				// Only after more than 0.25 seconds of contact is the puck pushed away from the
				// scenery's parent; leaving the contact resets the timer.
				if (stuckTimer > 0.25f)
				{
					rigidbody2D.AddForce((transform.position - c.collider.gameObject.transform.parent.position).normalized * 500f * Time.deltaTime);
				}
				stuckTimer += Time.deltaTime;
			}
		
		}
	}
	
	void OnCollisionExit2D (Collision2D c)
	{
		if (carryer == null)
		{
			if (c.collider.gameObject.layer == LayerMask.NameToLayer("DynamicScenery"))
			{
				
				stuckTimer = 0f;
			}
		}
	}
}
