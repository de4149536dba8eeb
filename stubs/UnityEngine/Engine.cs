// Stand-in for the Unity engine: the scene, the frame loop, levels, input, time and the log.
// Host is the small host-facing part that the example and the tests drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static int pendingLevel = -1;
        internal static int frameCount;

        internal static IEnumerable<GameObject> AllObjects()
        {
            foreach (GameObject root in roots.ToList())
            {
                foreach (GameObject go in Subtree(root)) yield return go;
            }
        }

        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
            {
                foreach (GameObject inner in Subtree(child.gameObject)) yield return inner;
            }
        }

        internal static IEnumerable<GameObject> ActiveObjects()
        {
            return AllObjects().Where(go => go.activeInHierarchy);
        }

        internal static void Call(string methodName, bool once)
        {
            List<Behaviour> behaviours = ActiveObjects().SelectMany(go => go.components).OfType<Behaviour>().ToList();
            foreach (Behaviour behaviour in behaviours)
            {
                if (!behaviour.isActiveAndEnabled || (once && behaviour.started)) continue;
                if (once) behaviour.started = true;
                MethodInfo method = behaviour.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null) RunScript(() => method.Invoke(behaviour, null));
            }
        }

        /// <summary>
        /// Runs a script's code as the engine does: an exception from it is logged as one line,
        /// its type and message, and the engine goes on.
        /// </summary>
        internal static void RunScript(Action script)
        {
            try
            {
                script();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Debug.LogError(e.GetType().Name + ": " + e.Message);
            }
        }
    }

    /// <summary>What the host of the engine does: builds levels, registers assets and runs frames.</summary>
    public static class Host
    {
        /// <summary>Empties the scene and every registry, and sets the screen size.</summary>
        public static void Reset(int screenWidth, int screenHeight)
        {
            foreach (GameObject root in Scene.roots.ToList()) root.Destroy();
            Scene.coroutines.Clear();
            Scene.levels.Clear();
            Scene.resources.Clear();
            Scene.pendingLevel = -1;
            Scene.frameCount = 0;
            Time.time = 0f;
            Input.touches = new Touch[0];
            AndroidJavaClass.Calls.Clear();
            Screen.width = screenWidth;
            Screen.height = screenHeight;
        }

        public static void RegisterLevel(int index, Action build)
        {
            Scene.levels[index] = build;
        }

        public static void RegisterResource(string path, Object asset)
        {
            Scene.resources[path] = asset;
        }

        /// <summary>Takes a game object out of the scene, so that it is an asset such as a prefab.</summary>
        public static GameObject MakeAsset(GameObject go)
        {
            Scene.roots.Remove(go);
            return go;
        }

        public static IEnumerable<GameObject> Roots
        {
            get { return Scene.roots.ToList(); }
        }

        /// <summary>Every object active in the hierarchy, roots first, each before its children.</summary>
        public static IEnumerable<GameObject> ActiveObjects()
        {
            return Scene.ActiveObjects();
        }

        /// <summary>The touches that the next frame reads.</summary>
        public static void SetTouches(params Touch[] touches)
        {
            Input.touches = touches;
        }

        /// <summary>
        /// One frame: a pending level load ends, Start runs once on each new behaviour, then
        /// FixedUpdate, Update, the coroutines and LateUpdate, and the clock moves on.
        /// </summary>
        public static void RunFrame()
        {
            Scene.frameCount++;
            if (Scene.pendingLevel >= 0)
            {
                foreach (GameObject root in Scene.roots.ToList())
                {
                    if (!root.keptOnLoad) root.Destroy();
                }
                Action build;
                if (Scene.levels.TryGetValue(Scene.pendingLevel, out build)) build();
                Scene.pendingLevel = -1;
            }
            Scene.Call("Start", true);
            Scene.Call("FixedUpdate", false);
            Scene.Call("Update", false);
            foreach (Coroutine coroutine in Scene.coroutines.ToList())
            {
                if (coroutine.finished || coroutine.owner.destroyed || coroutine.owner.gameObject.destroyed)
                {
                    Scene.coroutines.Remove(coroutine);
                    continue;
                }
                if (!coroutine.Ready) continue;
                coroutine.Step();
                if (coroutine.finished) Scene.coroutines.Remove(coroutine);
            }
            Scene.Call("LateUpdate", false);
            Time.time += Time.deltaTime;
            Input.touches = new Touch[0];
        }
    }

    public static class Application
    {
        public static bool isLoadingLevel
        {
            get { return Scene.pendingLevel >= 0; }
        }

        /// <summary>The level loads at the start of the next frame.</summary>
        public static void LoadLevel(int index)
        {
            Scene.pendingLevel = index;
        }
    }

    public class AsyncOperation
    {
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get { return 0.02f; } }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        internal static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        /// <summary>On a touch screen the first button is down while a finger is.</summary>
        public static bool GetMouseButton(int button)
        {
            return button == 0 && touches.Length > 0;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>The asset that the host registered under that path, else null.</summary>
        public static Object Load(string path)
        {
            Object asset;
            return Scene.resources.TryGetValue(path, out asset) ? asset : null;
        }
    }
}
