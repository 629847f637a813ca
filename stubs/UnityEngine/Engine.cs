// Stand-in for the Unity engine: the host's player loop. It builds scenes from registered
// builders and runs frames over their objects; there is no renderer and no rigid body.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Scenes, frames, trigger contacts and coroutines.
    /// </summary>
    public static class Engine
    {
        // Builders of the scenes, by name
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        // The current scene's objects, in the order they were created
        public static readonly List<GameObject> objects = new List<GameObject>();

        public static string scene;
        public static bool quit;
        internal static string pending;
        internal static int frame;
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> routines = new List<(MonoBehaviour, IEnumerator, int)>();
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

        // Builds the named scene in place of the current one
        public static void Load(string name)
        {
            // Every object of the old scene goes, with its coroutines and contacts
            objects.Clear();
            routines.Clear();
            contacts.Clear();
            pending = null;
            scene = name;
            Console.WriteLine("scene " + name);
            scenes[name]();
        }

        // Runs frames for the given seconds, or until the game quits
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Time.deltaTime) && !quit; i++)
            {
                Frame();
            }
        }

        // Runs one frame, with a tap at a screen point or the Escape key for this frame only
        public static void Frame(Vector3? tap = null, bool escape = false)
        {
            Input.tap = tap;
            Input.escape = escape;
            frame++;

            // Start once on each script before its first Update
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            Send("FixedUpdate");
            Triggers();
            Send("Update");

            // Resume the coroutines started before this frame, on active objects
            foreach (var running in routines.Where(r => r.frame < frame && r.owner.gameObject.activeSelf).ToList())
            {
                if (routines.Contains(running) && !running.routine.MoveNext())
                {
                    routines.Remove(running);
                }
            }
            GUI.drawn.Clear();
            Send("OnGUI");
            Input.tap = null;
            Input.escape = false;

            // A level change asked for in this frame takes place at its end
            if (pending != null && !quit)
            {
                Load(pending);
            }
        }

        // The scripts of the active objects, in creation order
        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(string message)
        {
            foreach (MonoBehaviour script in Scripts())
            {
                Call(script, message);
            }
        }

        // Calls the script's method of that name, private ones included, if it has one
        static void Call(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(script, args);
        }

        // Tells both objects of each pair of colliders that starts or stops overlapping
        static void Triggers()
        {
            List<Collider> colliders = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    bool touching = Overlap(a, b);
                    if (touching == contacts.Contains((a, b)))
                    {
                        continue;
                    }
                    string message = touching ? "OnTriggerEnter" : "OnTriggerExit";
                    if (touching)
                    {
                        contacts.Add((a, b));
                    }
                    else
                    {
                        contacts.Remove((a, b));
                    }
                    Tell(a.gameObject, message, b);
                    Tell(b.gameObject, message, a);
                }
            }
        }

        static void Tell(GameObject target, string message, Collider other)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>())
            {
                Call(script, message, other);
            }
        }

        // Whether two boxes, each centred on its object's position, overlap
        static bool Overlap(Collider a, Collider b)
        {
            Vector3 gap = a.transform.position - b.transform.position;
            return Math.Abs(gap.x) * 2 < a.size.x + b.size.x
                && Math.Abs(gap.y) * 2 < a.size.y + b.size.y
                && Math.Abs(gap.z) * 2 < a.size.z + b.size.z;
        }
    }
}
