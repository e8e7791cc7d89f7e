/*
 * Pushes pucks and players inside this trigger along slopeDirection on each physics step, scaled
 * by the step's time.
 */
using UnityEngine;

public class Slope : MonoBehaviour {

    public Vector2 slopeDirection;

    void OnTriggerStay2D(Collider2D collider2D)
    {
        if (collider2D.gameObject.GetComponent<Puck>() || collider2D.gameObject.GetComponent<BallData>())
            collider2D.gameObject.rigidbody2D.AddForce(slopeDirection * Time.deltaTime);
    }
}
