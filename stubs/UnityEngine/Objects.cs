// Stand-in for the Unity engine: scene objects, their components and the assets they point to.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything that has a name.
    /// </summary>
    public class Object
    {
        public string name;
    }

    /// <summary>
    /// An image, known here by its name only.
    /// </summary>
    public class Texture : Object
    {
    }

    /// <summary>
    /// A sound, known here by its name only.
    /// </summary>
    public class AudioClip : Object
    {
    }

    /// <summary>
    /// What a renderer draws with.
    /// </summary>
    public class Material : Object
    {
        public Texture mainTexture;
    }

    /// <summary>
    /// An object of the current scene: a name, a tag, whether it is active, and its components.
    /// </summary>
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        // Creates the object with its transform, in the current scene
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// Something attached to a GameObject.
    /// </summary>
    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    /// <summary>
    /// Position and rotation (Euler angles in degrees) of an object.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;

        public void Rotate(Vector3 eulers)
        {
            eulerAngles += eulers;
        }

        public void Translate(Vector3 translation)
        {
            position += translation;
        }
    }

    /// <summary>
    /// A box trigger of the given size, centred on the object's position.
    /// </summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Draws the object with its material (nothing is drawn here).
    /// </summary>
    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>
    /// Base of the scripts. The engine calls their Start, FixedUpdate, OnTriggerEnter,
    /// OnTriggerExit, Update and OnGUI by name, and resumes their coroutines once a frame.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs the first step at once; the rest resume one a frame
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.routines.Add((this, routine, Engine.frame));
            }
        }

        // Stops that very enumerator if it runs
        public void StopCoroutine(IEnumerator routine)
        {
            Engine.routines.RemoveAll(r => r.routine == routine);
        }
    }
}
