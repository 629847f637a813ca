/*
 * Shuffles four box objects across four fixed x slots (-1.1, 0, 1.1 and 2.2) by picking one of six
 * arrangements at random. Start does one shuffle. Update reshuffles whenever the static
 * PushF.pushed flag has been set by a PushF trigger, then clears that flag. Each arrangement
 * starts from a copy of box1's position, so all four boxes share box1's y and z and differ only in
 * x.
 */
using UnityEngine;

public class MixingBlocks : MonoBehaviour
{

    public GameObject box1; // Box1
    public GameObject box2; // Box2
    public GameObject box3; // Box3
    public GameObject box4; // Box4

    /// <summary>
    /// Not used; the slots are hard-coded as -1.1, 0, 1.1 and 2.2.
    /// </summary>
    Vector3[] positions_of_boxes; // Array to store positions


    /// <summary>
    /// Scratch vector shared by every arrangement; its y and z come from box1 and only x changes
    /// between assignments.
    /// </summary>
    Vector3 temp_pos; // Temprory yvector to store values

    // Use this for initialization
    void Start()
    {

        // First assign random positions to each box
        assigning_positions();

    }

    // Update is called once per frame
    void Update()
    {

        // Check for state os USH
        if (PushF.pushed)
        {

            // Place boxes randomly
            assigning_positions();

            // Clearing the shared flag here makes one push cause one reshuffle instead of a new
            // one every frame.
            PushF.pushed = false;
        }

    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so possibility is 1 to 6 and exactly one
    /// branch runs. The six methods give six distinct orders out of the 24 possible.
    /// </summary>
    void assigning_positions()
    {

        // Choose random possiblity
        int possibility = Random.Range(1, 7);

        if (possibility == 1)
        {

            one();

        }
        else if (possibility == 2)
        {

            two();

        }
        else if (possibility == 3)
        {

            three();

        }
        else if (possibility == 4)
        {

            four();

        }
        else if (possibility == 5)
        {

            five();

        }
        else if (possibility == 6)
        {

            six();

        }

    }

    // Simple Swaps
    void one()
    {

        // swaps for 123
        temp_pos = box1.transform.position;

        // box1 keeps its own y and z here; only its x moves to the leftmost slot.
        temp_pos.x = -1.1f;

        box1.transform.position = temp_pos;

        temp_pos.x = 0f;

        box2.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box3.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box4.transform.position = temp_pos;

    }

    /// <summary>
    /// Left to right this gives box2, box1, box4, box3.
    /// </summary>
    void two()
    {

        // Swaps for 132
        temp_pos = box1.transform.position;

        temp_pos.x = -1.1f;

        box2.transform.position = temp_pos;

        temp_pos.x = 0f;

        box1.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box4.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box3.transform.position = temp_pos;
    }

    void three()
    {

        // Swaps for 213
        temp_pos = box1.transform.position;

        temp_pos.x = -1.1f;

        box1.transform.position = temp_pos;

        temp_pos.x = 0f;

        box2.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box4.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box3.transform.position = temp_pos;
    }

    /// <summary>
    /// Left to right this gives box3, box4, box1, box2, so box3 takes on box1's y and z.
    /// </summary>
    void four()
    {

        // Swaps for 423
        temp_pos = box1.transform.position;

        temp_pos.x = -1.1f;

        box3.transform.position = temp_pos;

        temp_pos.x = 0f;

        box4.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box1.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box2.transform.position = temp_pos;
    }

    void five()
    {

        // Swaps for 432
        temp_pos = box1.transform.position;

        temp_pos.x = -1.1f;

        box4.transform.position = temp_pos;

        temp_pos.x = 0f;

        box2.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box1.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box3.transform.position = temp_pos;


    }

    /// <summary>
    /// Left to right this gives box2, box4, box3, box1.
    /// </summary>
    void six()
    {

        // SWaps for 243
        temp_pos = box1.transform.position;

        temp_pos.x = -1.1f;

        box2.transform.position = temp_pos;

        temp_pos.x = 0f;

        box4.transform.position = temp_pos;

        temp_pos.x = 1.1f;

        box3.transform.position = temp_pos;

        temp_pos.x = 2.2f;

        box1.transform.position = temp_pos;


    }


}
