using UnityEngine;

/// <summary>
/// Decorative falling cube that spins and respawns above the screen.
/// </summary>
public class RCubeS : MonoBehaviour
{

    Vector3 next_pos; // Object that stores next position
    float rot; // Variable to store rotatation speed
    float fall_down; // Falling speed
    Vector3 go_position; // Variable to set go to 

    // Use this for initialization
    void Start()
    {

        // Decide rotation and fall speed randomly 
        rot = Random.Range(20, 50);

        fall_down = Random.Range(2, 5);
    }

    // Called at a fixed time step
    void FixedUpdate()
    {
        // Calculate and set next position
        next_pos = transform.position;

        // FixedUpdate's Time.deltaTime returns the fixed step, so the fall rate stays per second.
        next_pos.y -= fall_down * Time.deltaTime;

        transform.position = next_pos;

        // ROtate forever
        transform.Rotate(Vector3.forward * Time.deltaTime * rot);

    }

    void OnTriggerEnter(Collider obj)
    {

        // When it reaches the back up , send it up again
        if (obj.CompareTag("BackUp"))
        {

            // Set position above and at a random place in x axis
            go_position = transform.position;

            // These are integer ranges: x is -13 to 12 and y is 13 to 15.
            go_position.x = Random.Range(-13, 13);

            go_position.y = Random.Range(13, 16);

            transform.position = go_position;

            // Decide another set of falling and rotating speed
            rot = Random.Range(20, 50);

            fall_down = Random.Range(2, 5);


        }

    }

}
