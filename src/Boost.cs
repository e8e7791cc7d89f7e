/*
 * Pushes a ball that enters this trigger along its current direction, then stops it from boosting
 * again and records the boost in the ball's replay state for the current capture frame.
 */
using UnityEngine;
using System;

public class Boost : MonoBehaviour {
	
	
	public float boostSpeed;
    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        if (collider2D.gameObject.GetComponent<BallData>() && collider2D.gameObject.GetComponent<BallData>().canMove && collider2D.gameObject.GetComponent<BallData>().canBoost)
        {
            if (Globals.gameManager.replayManager.replaying)
            {
                return;
            }
            GameObject gameObject = Instantiate(Globals.gameManager.particleManager.activateBoostParticlePrefab, transform.position + new Vector3(0f, 0f, -0.1f), Quaternion.identity) as GameObject;
            Destroy(gameObject, 5f);
            Globals.gameManager.soundManager.CreateSound(Globals.gameManager.soundManager.boostSound, 1.5f, 0.333f, UnityEngine.Random.Range(0.95f, 1f), true, default(Vector3));
            // The velocity is normalized, so the added force is boostSpeed in size whatever the
            // ball's speed; a ball at rest gets a zero vector and no push.
            collider2D.gameObject.rigidbody2D.AddForce(collider2D.gameObject.rigidbody2D.velocity.normalized * boostSpeed);
            // With canBoost false, the check above fails on later contacts until something sets it
            // back.
            collider2D.gameObject.GetComponent<BallData>().canBoost = false;
            collider2D.gameObject.GetComponent<BallData>().boostTimer = 0.25f;
            Globals.gameManager.cheeringManager.actionLevel += 0.015f;
            collider2D.gameObject.GetComponent<ReplayStorage>().replayStates[Globals.gameManager.replayManager.frameCaptureNumber].boost = this;
        }   
    }  
}
