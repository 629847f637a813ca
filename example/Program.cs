using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: opens the menu and runs frames on commands typed one a line:
/// tap [X Y], esc, wait S and look.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Register the scenes and open the menu
        Scenes.Register();
        Engine.Load("MMenu");

        // One command a line, until the game quits or the input ends
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string command = words.FirstOrDefault();
            if (command == "tap")
            {
                // A tap at the point given, or at the middle of the screen
                Vector3 point = new Vector3(Screen.width / 2, Screen.height / 2, 0);
                if (words.Length == 3)
                {
                    point = new Vector3(Number(words[1]), Number(words[2]), 0);
                }
                Engine.Frame(point);
            }
            else if (command == "esc")
            {
                Engine.Frame(null, true);
            }
            else if (command == "wait" && words.Length == 2)
            {
                Engine.Run(Number(words[1]));
            }
            else if (command == "look")
            {
                Look();
            }
            else if (command != null)
            {
                Console.WriteLine("commands: tap [X Y], esc, wait S, look");
            }
        }
        if (Engine.quit)
        {
            Console.WriteLine("quit");
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    // Prints each active object and what the GUI drew in the last frame
    static void Look()
    {
        foreach (GameObject item in Engine.objects.Where(item => item.activeSelf))
        {
            Texture texture = item.GetComponent<Renderer>()?.material.mainTexture;
            Console.WriteLine(item.name + " [" + item.tag + "] at " + item.transform.position + " turned " + item.transform.eulerAngles + (texture != null ? " " + texture.name : ""));
        }
        foreach (var (kind, text, position) in GUI.drawn)
        {
            Console.WriteLine(FormattableString.Invariant($"{kind} \"{text.Replace("\n", " ")}\" at x {position.x:0} y {position.y:0}, {position.width:0} x {position.height:0}"));
        }
    }
}
