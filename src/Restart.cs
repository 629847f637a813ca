using UnityEngine;

/// <summary>
/// End screen: shows this run's score, updates the best score and offers restart or menu.
/// </summary>
public class Restart : MonoBehaviour
{

    int high_score; // To store highscore
    int score; // To get score

    public GUISkin customskin; // To set custom skin

    // Use this for initialization
    void Start()
    {

        // Reads the static score left by BallMov from the game scene just ended.
        score = BallMov.score;

        // To get high score
        high_score = PlayerPrefs.GetInt("hs", 0);

        if (score > high_score)
        {

            high_score = score;

        }

        // Writes the value back every time, even when it is unchanged; "hs" defaults to 0.
        PlayerPrefs.SetInt("hs", high_score);
    }

    // Update is called once per frame
    void Update()
    {

        // Quit if "esc" key or the back button on Android is pressed
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

    }

    // To override OnGUI
    void OnGUI()
    {
        // Custom skin
        customskin.box.fontSize = (int)Mathf.Round(Screen.width / 30 + Screen.height / 30);

        customskin.label.fontSize = (int)Mathf.Round(Screen.width / 20 + Screen.height / 20);

        customskin.button.fontSize = (int)Mathf.Round(Screen.width / 28 + Screen.height / 28);


        GUI.skin = customskin;

        // Go to menu
        if (GUI.Button(new Rect(Screen.width * .25f, Screen.height * .82f, Screen.width * .45f, Screen.height * .18f), "MENU"))
        {

            Application.LoadLevel("MMenu");

        }

        // Restart game
        if (GUI.Button(new Rect(Screen.width * .25f, Screen.height * .62f, Screen.width * .45f, Screen.height * .18f), "RESTART"))
        {
            Application.LoadLevel("Game");

        }

        // Show score
        GUI.Box(new Rect(Screen.width * .1f, Screen.height * .25f, Screen.width * .8f, Screen.height * .35f), "Score:" + score + "\n \n HighScore:" + high_score);
        // Changed after the score box is drawn, so only the title uses the larger size.
        customskin.box.fontSize = (int)Mathf.Round(Screen.width / 25 + Screen.height / 20);

        GUI.Box(new Rect(Screen.width * 0f, Screen.height * .05f, Screen.width * 1f, Screen.height * .2f), "GAME OVER");

    }

}
