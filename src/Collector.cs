using System.Collections;
using UnityEngine;

/// <summary>
/// A bonus pickup that spins and is hidden below the play area once it is collected or passed.
/// </summary>
public class Collector : MonoBehaviour
{

    public AudioClip Collector_Sound; // To store it's sound

    Vector3 temp; // Temporay vector
    Vector3 temp1; // Temporay vector

    // Use this for initialization
    void Start()
    {

        // Rotate it forever
        StartCoroutine(rotate());

    }

    IEnumerator rotate()
    {

        while (true)
        {

            // Spins at 250 degrees per second, in the opposite direction to the background.
            transform.Rotate(Vector3.forward * Time.deltaTime * -250);

            yield return null;
        }

    }


    void OnTriggerEnter(Collider obj)
    {

        // When ball reaches it
        if (obj.CompareTag("Ball"))
        {

            // Increase score
            BallMov.score += 2;

            // Hide it from screen
            temp = transform.position;

            // Dropping to y = -1 hides it without destroying it, so it can be moved back later.
            temp.y = -1f;

            transform.position = temp;

            // Animate +2
            ScoreHandler.added_score += .5f;

            // Play sound
            if (Menu.sound_on == 1)
            {

                temp1 = transform.position;

                temp1.z -= 10;

                // To avoid crash , reduce sound facing camera
                AudioSource.PlayClipAtPoint(Collector_Sound, temp1);

            }
            // When other collector it there
        }
        else if (obj.CompareTag("CC"))
        {

            // Probablity that NOT going to move back
            if (Random.Range(0, 3) == 0)
            {

                // Move back
                temp = transform.position;

                // The float Range includes both ends, so x lies within -1.3 to 2.5.
                temp.x = Random.Range(-1.3f, 2.5f);

                temp.y = -.23f;

                transform.position = temp;

            }
            // When ball has reached it's depth
        }
        else if (obj.CompareTag("push"))
        {

            // Hide it from screen
            temp = transform.position;

            temp.y = -1f;

            // Moves 4 units ahead, the same distance that PushF advances.
            temp.z += 4f;

            transform.position = temp;

            // If ball is randomly left out
        }
        else if (obj.CompareTag("Animate"))
        {

            // Hide from screen
            temp = transform.position;

            temp.y = -1f;

            transform.position = temp;

        }

    }
}
