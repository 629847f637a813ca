using UnityEngine;

/// <summary>
/// Drives the player's ball: sideways bouncing, tap to step forward, colour matching and the score
/// shared with other scripts.
/// </summary>
public class BallMov : MonoBehaviour
{

    public AudioClip Ball_Sound; // Sound when ball is bounced

    int direction; // Direction toward wich it is moving
    float speed; // Speed of the ball
    int color; // Color Number
    public Renderer rend; // To access material 

    bool now_check; // To check if it supposed to check for game or not 
    /// <summary>
    /// Static so that the score display and other scripts can read it; Start resets it on each
    /// scene load.
    /// </summary>
    public static bool Game_Over; // To know is game over has occured or not

    Vector3 new_position; // Position vector

    public Texture[] C; // Assign colored materials

    public static bool gamestarto; // To know if game has started or not

    /// <summary>
    /// Static so that the end scene can read the final score after the level changes.
    /// </summary>
    public static int score; // Global score

    Vector3 temp1; // Temporay vector

    // Use this for initialization
    void Start()
    {

        // Initialize
        gamestarto = false;

        Game_Over = false;

        now_check = false;

        direction = 1;

        // Starting sideways speed in units per second.
        speed = 2f;

        rend = GetComponent<Renderer>();

        pick_random_color();

        score = 0;

    }

    // Update is called once per frame
    void Update()
    {
        // Quit if "esc" key or the back button on Android is pressed
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // Check for a touch or mouse press when the game is not started
        if (!gamestarto)
        {

            // The first tap only starts the game; it does not move the ball or add a point.
            if (Input.GetMouseButtonDown(0))
            {

                gamestarto = true;

            }

        }
        // If the game has started 
        else
        {

            // Check for input
            if (gamestarto && Input.GetMouseButtonDown(0) && !Game_Over)
            {
                if (Menu.sound_on == 1)
                {
                    // The clip is played 10 units nearer the camera than the ball.
                    temp1 = transform.position;

                    temp1.z -= 10;

                    // To avoid crash , reduce sound facing camera
                    AudioSource.PlayClipAtPoint(Ball_Sound, temp1);
                }

                // Move it forward
                new_position = transform.position;

                // Each tap steps the ball exactly one unit forward; FollowBall steps the camera by
                // the same amount.
                new_position.z += 1;

                transform.position = new_position;

                // Weather it has new color to check should be made
                now_check = true;

                // Increasing Speed
                if (speed < 10f)
                {

                    if (speed < 4f)
                    {

                        speed += .04f;

                    }
                    else if (speed < 8f)
                    {

                        speed += .02f;
                    }
                    else
                    {

                        speed += .01f;

                    }

                }

                // Increase score by 1
                score++;

            }

            // When game is over , load the next scene
            if (Game_Over)
            {

                // Runs on the next frame that has started and has Game_Over set, whatever set it.
                Application.LoadLevel("Restarto");

            }


        }

    }

    // Called at a fixed time step
    void FixedUpdate()
    {

        // If game is not over and game has started , Move ball every frame sideways
        if (!Game_Over && gamestarto)
        {

            // direction is +1 or -1 and flips at each stopper.
            transform.Translate(Vector3.right * speed * direction * Time.deltaTime);

        }

    }

    /// <summary>
    /// Trigger handling. Stoppers reverse the ball, a "side" trigger ends the game, and after a tap
    /// the next trigger decides pass or fail.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {

        // Used to determine if it bounced of
        if (obj.CompareTag("stopper"))
        {

            direction *= -1;
            if (Menu.sound_on == 1)
            {

                temp1 = transform.position;

                temp1.z -= 10;

                // To avoid crash , reduce sound facing camera
                AudioSource.PlayClipAtPoint(Ball_Sound, temp1);

            }

            // Check if the ball went below the screen
        }
        else if (obj.CompareTag("side"))
        {

            Game_Over = true;

            // Else if new check is there
        }
        else if (now_check)
        {

            // First say game is over
            Game_Over = true;

            // Check if color is Orange
            if (obj.CompareTag("C1"))
            {

                // If the ball is also orange , means game is not over
                if (color == 1)
                {

                    Game_Over = false;

                    now_check = false;

                }

                // Check if color is Yellow
            }
            else if (obj.CompareTag("C2"))
            {

                // If ball is also yellow , means game is not over
                if (color == 2)
                {

                    Game_Over = false;

                    now_check = false;

                }

                // Check if color is Green
            }
            else if (obj.CompareTag("C3"))
            {

                // If ball is also green , means gmae is not over
                if (color == 3)
                {

                    Game_Over = false;

                    now_check = false;

                }

                // Check if color is red
            }
            else if (obj.CompareTag("C4"))
            {

                // If ball is also red , means gmae is not over
                if (color == 4)
                {

                    Game_Over = false;

                    now_check = false;

                }

            }

            // Else if Ball is supposed to continue move forward , means color of block picked is the same as color of the ball
            if (!Game_Over)
            {

                // assign a new color to ball which will be checked at the next cross
                pick_random_color();

                // dont check 
                now_check = false;

            }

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
