using UnityEngine;

/// <summary>
/// The block row, which jumps 4 units forward when a "push" trigger reaches it.
/// </summary>
public class PushF : MonoBehaviour
{

    /// <summary>
    /// Static handshake: set here, read and cleared by MixingBlocks to trigger one reshuffle.
    /// </summary>
    public static bool pushed = false; // To know if it has been pushed

    float moveforwardZ; // The distance that it has to be moved forward

    Vector3 forwardposition; // Position is moved forward

    public static bool now_animate; // To know if it should start animating

    // Use this for initialization
    void Start()
    {

        // Initialize
        now_animate = false;

        moveforwardZ = 4f;

    }

    void OnTriggerEnter(Collider obj)
    {

        // When ball hits it 
        if (obj.CompareTag("push"))
        {

            // Move forward
            forwardposition = transform.position;

            // y is forced to 0, which brings back a row that Animato had sunk toward -3.
            forwardposition.y = 0f;

            forwardposition.z += moveforwardZ;

            transform.position = forwardposition;

            now_animate = true;

            pushed = true;

        }

    }
}
