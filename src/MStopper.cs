using System.Collections;
using UnityEngine;

/// <summary>
/// Sinks a stopper once the ball leaves it, and halts the sinking when a "push" trigger arrives.
/// </summary>
public class MStopper : MonoBehaviour
{

    Vector3 new_pos; // Vector to store new position
    float speed; // Speed
    bool stopo; // To stop animating

    // Use this for initialization
    void Start()
    {

        // initialize
        stopo = true;

        speed = 1f;
    }

    void OnTriggerEnter(Collider obj)
    {

        // When ball has reached , stop animating
        if (obj.CompareTag("push"))
        {

            stopo = true;

        }
    }

    /// <summary>
    /// Sinking begins on exit rather than on entry, so the stopper is still there when the ball
    /// bounces off it.
    /// </summary>
    void OnTriggerExit(Collider obj)
    {

        // When ball has left , animate down
        if (obj.CompareTag("Ball"))
        {

            new_pos = transform.position;

            new_pos.y = -3f;

            stopo = false;

            StartCoroutine(move_down());

        }

    }

    IEnumerator move_down()
    {

        // Moves at 1 unit per second, slower than Animato's 10.
        while (transform.position != new_pos && !stopo)
        {

            // Animate down
            transform.position = Vector3.MoveTowards(transform.position, new_pos, speed * Time.deltaTime);

            yield return null;
        }
    }
}
