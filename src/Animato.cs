using System.Collections;
using UnityEngine;

/// <summary>
/// Sinks the object to y = -3 once the ball reaches the "Animate" trigger, and halts the sinking
/// when a "push" trigger arrives.
/// </summary>
public class Animato : MonoBehaviour
{

    Vector3 new_pos; // Vector to store new position
    float speed; // speed
    bool stopo; // To stop animations

    // Use this for initialization
    void Start()
    {

        // Initilize
        stopo = true;
        speed = 10f;

    }

    void OnTriggerEnter(Collider obj)
    {

        // When ball has reached near the end , animate
        if (obj.CompareTag("Animate"))
        {

            new_pos = transform.position;
            new_pos.y = -3f;
            stopo = false;

            StartCoroutine(move_down());

        }


        // When ball has crossed it , stop animating
        if (obj.CompareTag("push"))
        {

            stopo = true;

        }

    }


    IEnumerator move_down()
    {

        // The loop ends on arrival or as soon as a "push" trigger sets stopo, leaving the object
        // wherever it had reached.
        while (transform.position != new_pos && !stopo)
        {

            // Move down
            transform.position = Vector3.MoveTowards(transform.position, new_pos, speed * Time.deltaTime);

            yield return null;
        }
    }



}
