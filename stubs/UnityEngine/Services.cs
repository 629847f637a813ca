// Stand-in for the Unity engine: time, screen, input, stored settings, sound, levels and the GUI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Frame time: one fixed step of 0.02 s a frame.
    /// </summary>
    public static class Time
    {
        public static float deltaTime = 0.02f;
    }

    /// <summary>
    /// The screen size in pixels.
    /// </summary>
    public static class Screen
    {
        public static int width = 1080;
        public static int height = 1920;
    }

    /// <summary>
    /// Keys that the scripts ask for.
    /// </summary>
    public enum KeyCode
    {
        Escape
    }

    /// <summary>
    /// This frame's input, set by the engine for one frame.
    /// </summary>
    public static class Input
    {
        internal static Vector3? tap;
        internal static bool escape;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && tap != null;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && escape;
        }
    }

    /// <summary>
    /// Settings kept from one run to the next, as key=value lines in a small text file.
    /// </summary>
    public static class PlayerPrefs
    {
        // The file the settings are kept in; a test points it at a file of its own
        public static string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            return Read().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Read the file, change the one key and write it back
            Dictionary<string, int> values = Read();
            values[key] = value;
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(path))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }
    }

    /// <summary>
    /// Stands in for the speaker: it prints that the clip was played.
    /// </summary>
    public static class AudioSource
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("sound " + clip.name);
        }
    }

    /// <summary>
    /// Level changes and quitting, carried out by the engine.
    /// </summary>
    public static class Application
    {
        // The scene is swapped at the end of the frame
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Size of a GUI text.
    /// </summary>
    public class GUIStyle
    {
        public int fontSize;
    }

    /// <summary>
    /// The styles of the GUI's boxes, labels and buttons.
    /// </summary>
    public class GUISkin
    {
        public GUIStyle box = new GUIStyle();
        public GUIStyle label = new GUIStyle();
        public GUIStyle button = new GUIStyle();
    }

    /// <summary>
    /// The immediate GUI: what it drew in the last frame is kept, and a button is pressed when this
    /// frame's tap lies in its rect.
    /// </summary>
    public static class GUI
    {
        public static GUISkin skin;
        public static Color backgroundColor;
        public static readonly List<(string kind, string text, Rect position)> drawn = new List<(string, string, Rect)>();

        public static bool Button(Rect position, string text)
        {
            drawn.Add(("Button", text, position));
            return Input.tap is Vector3 point && position.Contains(point);
        }

        public static void Box(Rect position, string text)
        {
            drawn.Add(("Box", text, position));
        }

        public static void Label(Rect position, string text)
        {
            drawn.Add(("Label", text, position));
        }
    }
}
