using System.Collections;
using UnityEngine;

/// <summary>
/// Spins the background about its z axis for as long as the object exists.
/// </summary>
public class BGRotate : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        // Start rotating
        StartCoroutine(rotato());

    }

    // Rotate forever
    IEnumerator rotato()
    {

        while (true)
        {

            // 20 degrees per second, independent of frame rate.
            transform.Rotate(Vector3.forward * Time.deltaTime * 20);

            yield return null;
        }

    }
}
