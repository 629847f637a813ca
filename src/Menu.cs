using UnityEngine;

/// <summary>
/// Main menu: start, sound toggle stored across sessions, and an instruction overlay.
/// </summary>
public class Menu : MonoBehaviour
{

    public GameObject soundon; // To disable sound on button
    public GameObject soundoff; // To disable sound off button
    /// <summary>
    /// 1 means sound is on and anything else means off. The gameplay scripts test for == 1.
    /// </summary>
    public static int sound_on; // To keep track if it is on or off

    bool in_instruction_mode; // IF it is in instruction mode

    public GUISkin customskin; // To set custom skin

    // Use this for initialization
    void Start()
    {

        // Initialize
        sound_on = PlayerPrefs.GetInt("sound", 1);
        if (sound_on == 1)
        {
            soundon.SetActive(true);
            soundoff.SetActive(false);
        }
        else
        {
            soundon.SetActive(false);
            soundoff.SetActive(true);
        }

        in_instruction_mode = false;

    }

    // Update is called once per frame
    void Update()
    {

        // Quit if "esc" key or the back button on Android is pressed
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

        // To come out of instruction mode 
        if (in_instruction_mode)
        {

            // Any tap leaves the instructions, including the tap that closes them.
            if (Input.GetMouseButtonDown(0))
            {

                in_instruction_mode = false;

            }

        }


    }

    // For GUI
    void OnGUI()
    {

        // Custom skin
        customskin.box.fontSize = (int)Mathf.Round(Screen.width / 35 + Screen.height / 35);

        // Font sizes are worked out every GUI pass so that they scale with the screen.
        customskin.label.fontSize = (int)Mathf.Round(Screen.width / 20 + Screen.height / 20);

        customskin.button.fontSize = (int)Mathf.Round(Screen.width / 30 + Screen.height / 30);


        GUI.skin = customskin;

        // If it is not in instruction mode
        if (!in_instruction_mode)
        {
            // If start is pressed , move to main game
            if (GUI.Button(new Rect(Screen.width * .01f, Screen.height * .83f, Screen.width * .2f, Screen.height * .15f), "START") && !in_instruction_mode)
            {
                Application.LoadLevel("Game");

            }

            // Custom size
            customskin.button.fontSize = (int)Mathf.Round(Screen.width / 35 + Screen.height / 35);

            // Turn sound off and on
            if (GUI.Button(new Rect(Screen.width * .82f, Screen.height * .29f, Screen.width * .19f, Screen.height * .15f), ""))
            {

                if (sound_on == 1)
                {
                    sound_on = 0;
                    soundon.SetActive(false);
                    soundoff.SetActive(true);
                }
                else
                {
                    sound_on = 1;
                    soundon.SetActive(true);
                    soundoff.SetActive(false);
                }

                // Stored under "sound" and read again by Start the next time the menu loads.
                PlayerPrefs.SetInt("sound", sound_on);
            }

            // CUstom size
            customskin.button.fontSize = (int)Mathf.Round(Screen.width / 40 + Screen.height / 40);

            // Go to instructions
            if (GUI.Button(new Rect(Screen.width * .77f, Screen.height * .82f, Screen.width * 0.22f, Screen.height * .17f), "HOW TO?"))
            {

                in_instruction_mode = true;
            }


        }
        // SHow instructions
        if (in_instruction_mode)
        {

            GUI.Box(new Rect(Screen.width * .1f, Screen.height * .1f, Screen.width * .8f, Screen.height * .8f), " \n \n When the ball comes in front of the same colored block tap to move through it to the other side. Trying to go thorugh the wrong block will mean game bye bye.Collect colored boxes for extra points \n TAP ANYWHERE TO CONTINUE");


        }

        // THe MAME MAker text
        GUI.Label(new Rect(Screen.width * 0f, Screen.height * .05f, Screen.width * 1f, Screen.height * .2f), "Match Maker");
    }
}
