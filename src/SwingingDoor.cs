using UnityEngine;

/// <summary>
/// For controlling a swinging door that uses joints and motors
/// </summary>
public class SwingingDoor : MonoBehaviour {

    public float targetAngle; // The angle we're opening to
    private float motorPower; // How fast we're spinning
	
	void Update () {

        // Normalize our angle
        float angle = transform.eulerAngles.z;

        while (angle > 180) {
            angle -= 360;
        }

        while (angle < -180){
            angle += 360;
        }


        // Push the door back towards closed from whichever side it's on
        if (angle > 2.5f)
        {
            // Integer division: -10000 / 100 is -100, times deltaTime.
            rigidbody2D.AddTorque(-10000 / 100 * Time.deltaTime);
        }
        else if (angle < -2.5f)
        {
            rigidbody2D.AddTorque(10000 / 100 * Time.deltaTime);
        }
                
	}


}
