/*
 * Bumpers push a puck or ball away from their center on contact and play a squash animation on
 * their child model. Start moves the root to the child's position and zeroes the child's local
 * offset, so the push direction and the animation offsets are measured from the visible model.
 * Update decays the animation every frame, and PlayBounceAnimation restarts it.
 */
using UnityEngine;
using System;

public class Bumper : MonoBehaviour {

	public float power;
	public float bounceSpeed = 30;
	public float bounceDecay = 0.333f;
    private float bouncePower;
    private float bounceTime;    

    void Start()
    {
        //set position
        Vector3 childPos = transform.GetChild(0).transform.position;
        transform.position = childPos;
        transform.GetChild(0).transform.localPosition = Vector3.zero;
    }
    
    void Update()
    {
        // bouncePower falls by bounceDecay per second, so the starting 0.2 fades in about 0.6
        // seconds at the default decay; bounceTime counts seconds since the last hit, capped at
        // 100.
        bouncePower = Mathf.MoveTowards(bouncePower, 0, Time.deltaTime * bounceDecay);
        bounceTime = Mathf.MoveTowards(bounceTime, 100, Time.deltaTime);
        if (bouncePower > 0)
        {
            // The cosine makes the squash swing back and forth at bounceSpeed radians per second
            // while it shrinks. Right after a hit the factor is 0.2, so the child is 1.2 wide, 0.4
            // deep and offset 0.3 in z.
            float bounceFactor = Mathf.Cos(bounceTime * bounceSpeed) * bouncePower;
            transform.GetChild(0).transform.localScale = new Vector3(1f + bounceFactor, 1f + bounceFactor, 1f - bounceFactor * 3);
            transform.GetChild(0).transform.localPosition = new Vector3(0, 0, bounceFactor * 1.5f);
        }
    }
    public void PlayBounceAnimation()
    {
        bounceTime = 0;
        bouncePower = 0.2f;
    }

    private void OnCollisionEnter2D(Collision2D collision2D)
    {    
        if (Globals.gameManager.replayManager.replaying)
        {
            return;
        }
        if (collision2D.gameObject.GetComponent<Puck>())
        {
            Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.bumperSound, 1.5f, 0.75f, UnityEngine.Random.Range(0.9f, 1.05f), true, default(Vector3));
            PlayBounceAnimation();
            // The force points from the bumper's center to the puck and is not normalized, so it
            // grows with the distance between their centers.
            collision2D.gameObject.rigidbody2D.AddForce((Vector2)((collision2D.gameObject.transform.position - transform.position) * power));
            // A carried puck is knocked loose from its carrier.
            if (collision2D.gameObject.GetComponent<Puck>().carryer != null)
            {
                collision2D.gameObject.GetComponent<Puck>().carryer.GetComponent<BallHandling>().Drop(collision2D.gameObject, 0.25f, false); 
            }
            Globals.gameManager.cheeringManager.actionLevel += 0.05f;
            // Puck hits are recorded on the game manager's puck.
            Globals.gameManager.puck.GetComponent<ReplayStorage>().replayStates[Globals.gameManager.replayManager.frameCaptureNumber].bumper = this;
        }
        if (collision2D.gameObject.GetComponent<BallData>())
        {
            Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.bumperSound, 1.5f, 0.666f, UnityEngine.Random.Range(0.9f, 1.05f), true, default(Vector3));
            PlayBounceAnimation();
            // A ball gets ten times the force a puck would get at the same distance.
            collision2D.gameObject.rigidbody2D.AddForce((Vector2)((collision2D.gameObject.transform.position - transform.position) * power * 10));
            Globals.gameManager.cheeringManager.actionLevel += 0.075f;
            collision2D.gameObject.GetComponent<ReplayStorage>().replayStates[Globals.gameManager.replayManager.frameCaptureNumber].bumper = this;
        }        
    }
}
