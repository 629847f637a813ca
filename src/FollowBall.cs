using System.Collections;
using UnityEngine;

/// <summary>
/// Moves the camera one unit forward for each tap, to keep pace with the ball's step.
/// </summary>
public class FollowBall : MonoBehaviour
{

    Vector3 new_position; // forward position

    // Use this for initialization
    void Start()
    {

        // The first target is where the camera stands
        new_position = transform.position;

    }

    // Update is called once per frame
    void Update()
    {
        // Check for click and the game has started and game is not over
        if (Input.GetMouseButtonDown(0) && (!BallMov.Game_Over) && BallMov.gamestarto)
        {

            // Move forward from the last target, so a tap before the camera arrives loses no step
            new_position.z += 1;

            // Rapid taps start overlapping coroutines. Each loop runs toward the latest target
            // until the camera reaches it.
            StartCoroutine(move_forward());
        }
    }

    IEnumerator move_forward()
    {

        while (transform.position != new_position)
        {

            // Move forward toward new position
            transform.position = Vector3.MoveTowards(transform.position, new_position, 7 * Time.deltaTime);

            yield return null;
        }
    }


}
