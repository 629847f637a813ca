using UnityEngine;

/// <summary>
/// Draws the running score and a short-lived "+2" popup.
/// </summary>
public class ScoreHandler : MonoBehaviour
{

    public GUISkin customskin; // Font 
    /// <summary>
    /// Seconds left on the "+2" popup. It may fall slightly below zero, which still hides the
    /// popup.
    /// </summary>
    public static float added_score; // To know how much was score was added
    // Use this for initialization
    void Start()
    {

        // Intialize
        added_score = 0;

    }


    void FixedUpdate()
    {

        // Make it disappear slowly
        if (added_score > 0)
        {

            added_score -= (1f * Time.deltaTime);

        }

    }

    // Font
    void OnGUI()
    {
        // Uses integer division, so the size jumps in steps; on a 1080 x 1920 screen it gives 30 +
        // 54 = 84.
        customskin.box.fontSize = (int)Mathf.Round(Screen.width / 35 + Screen.height / 35);

        GUI.skin = customskin;

        // An alpha of 0 hides the box background, so only the text shows.
        GUI.backgroundColor = new Color(1f, 1f, 1f, 0);
        // Add score above the cubes
        if (!BallMov.Game_Over)
        {

            GUI.Box(new Rect(Screen.width * .23f, Screen.height * .8f, Screen.width * .55f, Screen.height * .15f), System.Convert.ToString(BallMov.score));

            // Animate +2
            if (added_score > 0)
            {

                customskin.label.fontSize = (int)Mathf.Round(Screen.width / 50 + Screen.height / 50);

                GUI.Label(new Rect(Screen.width * .22f, Screen.height * .42f, Screen.width * 0.55f, Screen.height * .08f), "+2");
            }
        }

    }

}
