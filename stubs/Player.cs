// Stand-in for the Unity engine's player loop: frames of a fixed 0.02 s, coroutines, deferred
// destruction and level loading, driven by the console host. Not part of the engine's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static TextWriter Out = Console.Out;
        public static bool quit;
        public static readonly List<GameObject> roots = new List<GameObject>();
        public static readonly List<(string name, Action build)> levels = new List<(string name, Action build)>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int wake)> coroutines = new List<(MonoBehaviour owner, IEnumerator routine, int wake)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int level;
        internal static int? pending;
        internal static bool loading;
        static int frame;

        /// <summary>
        /// Starts a new run: no objects, levels, prefs, pending work or held keys.
        /// </summary>
        public static void Reset(TextWriter output)
        {
            Out = output;
            quit = false;
            frame = level = 0;
            pending = null;
            roots.Clear();
            levels.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            Input.held.Clear();
            PlayerPrefs.values.Clear();
        }

        /// <summary>
        /// Keeps the object outside any level, where Find doesn't see it, for Instantiate to copy.
        /// </summary>
        public static GameObject Prefab(GameObject original)
        {
            roots.Remove(original);
            return original;
        }

        /// <summary>
        /// Every object active in the hierarchy, parents before children, roots in order.
        /// </summary>
        public static List<GameObject> Active()
        {
            var found = new List<GameObject>();
            void Walk(GameObject o)
            {
                if (!o.activeSelf)
                    return;
                found.Add(o);
                foreach (Transform child in o.transform.children)
                    Walk(child.gameObject);
            }
            roots.ForEach(Walk);
            return found;
        }

        /// <summary>
        /// One frame: Start where due, Update, the coroutines whose wait is over, then the pending
        /// Destroys and the pending level load.
        /// </summary>
        public static void Frame()
        {
            frame++;
            StartDue();
            foreach (Behaviour behaviour in Behaviours())
            {
                if (behaviour.started && Live(behaviour))
                    Call(behaviour, "Update");
            }
            var due = coroutines.Where(c => c.wake <= frame).ToList();
            coroutines.RemoveAll(c => c.wake <= frame);
            foreach (var c in due)
            {
                if (!c.owner.dying)
                    Resume(c.owner, c.routine);
            }
            Flush();
            if (pending != null)
                Load(pending.Value);
        }

        /// <summary>
        /// Destroys the root objects not kept by DontDestroyOnLoad, builds the level, wakes it and
        /// starts it, so that the level stands ready before the next command.
        /// </summary>
        public static void Load(int index)
        {
            pending = null;
            foreach (GameObject gameObject in roots.ToArray())
            {
                if (!gameObject.keepOnLoad)
                {
                    roots.Remove(gameObject);
                    Kill(gameObject);
                }
            }
            var kept = roots.ToList();
            level = index;
            loading = true;
            levels[index].build();
            loading = false;
            foreach (GameObject gameObject in roots.Except(kept).ToList())
                Awaken(gameObject);
            Out.WriteLine($"Loaded level {index} ({levels[index].name})");
            StartDue();
            Flush();
        }

        static void StartDue()
        {
            foreach (Behaviour behaviour in Behaviours())
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
        }

        static void Flush()
        {
            foreach (Object obj in destroyQueue)
            {
                if (obj is GameObject gameObject)
                {
                    gameObject.transform.parent = null;
                    roots.Remove(gameObject);
                    Kill(gameObject);
                }
                else if (obj is Component component)
                    component.gameObject.components.Remove(component);
            }
            destroyQueue.Clear();
        }

        static List<Behaviour> Behaviours() => Active().SelectMany(o => o.components).OfType<Behaviour>().ToList();

        static bool Live(Behaviour behaviour) => behaviour.enabled && !behaviour.dying && behaviour.gameObject.activeInHierarchy;

        static void Kill(GameObject gameObject)
        {
            foreach (Component component in gameObject.components)
                component.dying = true;
            foreach (Transform child in gameObject.transform.children)
                Kill(child.gameObject);
        }

        internal static void Awaken(GameObject gameObject)
        {
            if (!gameObject.activeSelf)
                return;
            foreach (Component component in gameObject.components.ToArray())
                Call(component, "Awake");
            foreach (Transform child in gameObject.transform.children.ToArray())
                Awaken(child.gameObject);
        }

        internal static void Call(Component component, string name)
        {
            var key = (component.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method != null)
                Invoke(component, method, Array.Empty<object>());
        }

        /// <summary>
        /// A script's exception is printed, as the engine logs it, and the frame goes on.
        /// </summary>
        internal static void Invoke(Component component, MethodInfo method, object[] args)
        {
            try
            {
                if (method.Invoke(component, args) is IEnumerator routine && component is MonoBehaviour owner)
                    owner.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            try
            {
                if (!routine.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Report(e);
                return;
            }
            int frames = routine.Current is WaitForSeconds wait ? (int)Math.Round(wait.seconds / Time.deltaTime) : 1;
            coroutines.Add((owner, routine, frame + Math.Max(1, frames)));
        }

        static void Report(Exception e)
        {
            Out.WriteLine($"{e.GetType().Name}: {e.Message}");
        }
    }
}
