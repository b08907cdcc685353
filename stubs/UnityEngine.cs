// Stand-in for the Unity engine (UnityEngine): the types and members that the game's scripts call,
// run by Player's frames. It is not the engine: nothing is drawn, heard or simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public class Object
    {
        /// <summary>
        /// Takes effect at the end of the frame; null does nothing.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj == null)
                return;
            if (obj is Component component)
                component.dying = true;
            Player.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.keepOnLoad = true;
        }

        /// <summary>
        /// Copies the object, its components (fields copied) and its children into the level, at
        /// the root, then wakes the copies.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = Copy(original, null);
            Player.Awaken(copy);
            return copy;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = Instantiate(original);
            copy.transform.position = position;
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
            copy.transform.parent = parent;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.eulerAngles = original.transform.eulerAngles;
            foreach (Component component in original.components)
                copy.Attach(component.Clone());
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;

        /// <summary>
        /// A new object stands at the root of the loaded level.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.roots.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Awake runs at once when the object is active, except while a level is being built.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            if (!Player.loading && activeInHierarchy)
                Player.Call(component, "Awake");
            return component;
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private or not, on every component; one that returns
        /// IEnumerator is started as a coroutine.
        /// </summary>
        public void SendMessage(string methodName, params object[] args)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
                if (method != null)
                    Player.Invoke(component, method, args);
            }
        }

        /// <summary>
        /// The first object with that name that is active in the hierarchy, else null.
        /// </summary>
        public static GameObject Find(string name) => Player.Active().FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        internal bool dying;

        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal Component Clone()
        {
            var copy = (Component)MemberwiseClone();
            if (copy is Behaviour behaviour)
                behaviour.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs the routine to its first yield at once; it ends with this behaviour.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Resume(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        /// <summary>
        /// World position: the parents' positions add up; their scale and rotation do not compose.
        /// </summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>
        /// Setting it keeps the world position; an object without a parent stands at the root.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                else
                    Player.roots.Remove(gameObject);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
                else
                    Player.roots.Add(gameObject);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = eulerAngles + eulers;
        }
    }

    /// <summary>
    /// What AudioSource, ParticleSystem and tk2dSpriteAnimator share here: they play or not.
    /// </summary>
    public class Playable : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AudioSource : Playable { }

    public class ParticleSystem : Playable { }

    public class BoxCollider : Component
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    public class BoxCollider2D : Component { }

    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    /// <summary>
    /// One unit a pixel: a screen point is the same world point.
    /// </summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>
    /// What the host sets: the pointer, and the keys held this frame.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        public const float deltaTime = 0.02f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static int loadedLevel => Player.level;

        public static void LoadLevel(int index)
        {
            Player.pending = index;
        }

        public static void LoadLevel(string name)
        {
            LoadLevel(Player.levels.FindIndex(l => l.name == name));
        }

        public static void OpenURL(string url)
        {
            Player.Out.WriteLine("Opened URL " + url);
        }

        public static void Quit()
        {
            Player.Out.WriteLine("Quit");
            Player.quit = true;
        }
    }

    /// <summary>
    /// Ints by key, kept for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Out.WriteLine(message);
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();

        /// <summary>
        /// Draws between a and b, in either order.
        /// </summary>
        public static float Range(float a, float b) => a + (b - a) * (float)source.NextDouble();
    }
}
