using UnityEngine;
using System.Collections;

/// <summary>
/// Menu-scene ball that slides back and forth between two fixed x positions, changing colour at
/// each stopper.
/// </summary>
public class MBallMove : MonoBehaviour
{

    int color; // Color Number
    public Renderer rend; // To access material 


    public static bool Game_Over; // To know is game over has occured or not

    public Texture[] C; // Assign colored materials

    public static bool gamestarto; // To know if game has started or not

    public static int score; // Global score

    Vector3 right_position; // Rightmost position
    Vector3 left_position; // leftmost position

    bool going_right; // Direction

    // Use this for initialization
    void Start()
    {

        // Initialize
        gamestarto = false;

        Game_Over = false;

        rend = GetComponent<Renderer>();

        pick_random_color();

        score = 0;

        // Both endpoints keep the starting y and z, and differ only in x.
        left_position = right_position = transform.position;

        left_position.x = -1.8f;

        right_position.x = 3.05f;

        going_right = true;

        StartCoroutine(move_right());

    }

    IEnumerator move_right()
    {

        // The loop exits when the target is reached or the direction flag changes, so the two
        // coroutines never push the ball the same way.
        while (transform.position != right_position && going_right)
        {

            transform.position = Vector3.MoveTowards(transform.position, right_position, 3f * Time.deltaTime);

            yield return null;

        }
    }

    IEnumerator move_left()
    {

        while (transform.position != left_position && !going_right)
        {

            transform.position = Vector3.MoveTowards(transform.position, left_position, 3f * Time.deltaTime);

            yield return null;

        }
    }

    void OnTriggerEnter(Collider obj)
    {

        if (obj.CompareTag("stopper"))
        {

            if (going_right)
            {

                going_right = false;

                // StopCoroutine given a new enumerator does not stop the running one; the
                // direction flag in the loop is what ends it.
                StopCoroutine(move_right());

                StartCoroutine(move_left());
            }
            else
            {

                going_right = true;

                StopCoroutine(move_left());

                StartCoroutine(move_right());

            }

            // Every bounce gets a fresh random colour, so it may repeat the current one.
            pick_random_color();

        }

    }

    // Function is called to pick random color for ball
    void pick_random_color()
    {

        // Select a random color
        color = Random.Range(1, 5);

        // Change the material accordingly
        if (color == 1)
        {

            rend.material.mainTexture = C[0];

        }
        else if (color == 2)
        {

            rend.material.mainTexture = C[1];
        }
        else if (color == 3)
        {

            rend.material.mainTexture = C[2];
        }
        else if (color == 4)
        {

            rend.material.mainTexture = C[3];
        }
    }

}
