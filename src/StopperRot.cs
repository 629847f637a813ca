using System.Collections;
using UnityEngine;

/// <summary>
/// Spins a stopper about its x axis indefinitely.
/// </summary>
public class StopperRot : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        // Start animating
        StartCoroutine(rotato());

    }

    IEnumerator rotato()
    {

        // Rotate Forever
        while (true)
        {

            // 150 degrees per second, in the negative direction.
            transform.Rotate(Vector3.right * Time.deltaTime * -150);

            yield return null;
        }

    }

}
