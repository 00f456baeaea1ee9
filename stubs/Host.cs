// Stand-in for the game engine: the frame loop, scenes, time, input and the engine's small static
// services, written from how the scripts in src/ use them. It is not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>
    /// The host's side of the engine: it registers a builder per scene name, plays frames, sets the
    /// frame's input, says when two objects touch, and records what the player would see and hear.
    /// </summary>
    internal static class Host
    {
        internal const float frameTime = 0.02f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        internal static List<string> events = new List<string>();
        internal static int frameCount;
        internal static bool quit;
        internal static string sceneName = "";
        /// <summary>
        /// Seeded with 1, here and again in Reset, so every run draws the same numbers; Unity's
        /// Random does not repeat its sequence from run to run.
        /// </summary>
        internal static System.Random random = new System.Random(1);
        internal static string sceneToLoad;
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static List<Routine> routines = new List<Routine>();
        static List<(GameObject a, GameObject b)> touching = new List<(GameObject, GameObject)>();
        internal static HashSet<string> keysHeld = new HashSet<string>(), keysDown = new HashSet<string>();
        internal static bool[] mouseDown = new bool[3];
        internal static Vector3 mousePosition;

        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal float wait;
            internal int frame;
        }

        internal static void Register(string scene, Action build)
        {
            builders[scene] = build;
        }

        /// <summary>Forgets every object, routine, saved value and input, as a new run.</summary>
        internal static void Reset()
        {
            objects.Clear(); destroyQueue.Clear(); routines.Clear(); touching.Clear(); events.Clear();
            keysHeld.Clear(); keysDown.Clear(); mouseDown = new bool[3];
            PlayerPrefs.values.Clear();
            Time.timeScale = 1; Time.time = 0; quit = false; sceneToLoad = null; sceneName = "";
            random = new System.Random(1);
        }

        /// <summary>
        /// Destroys every object not kept, then builds the named scene, destroys what its scripts'
        /// Awake destroyed, and starts its scripts.
        /// </summary>
        internal static void Load(string scene)
        {
            if (!builders.TryGetValue(scene, out Action build))
            {
                events.Add("error: Scene '" + scene + "' couldn't be loaded: no builder");
                return;
            }
            foreach (GameObject g in objects.ToList())
            {
                Transform root = g.transform;
                while (root.parent != null) root = root.parent;
                if (!root.gameObject.kept) Remove(g);
            }
            touching.Clear();
            sceneName = scene;
            events.Add("scene: " + scene);
            build();
            DestroyQueued();
            StartScripts();
        }

        /// <summary>
        /// One frame: Awake and Start for new scripts, a fixed step, Update, coroutines, then
        /// destroys and a scene load.
        /// </summary>
        internal static void Frame()
        {
            frameCount++;
            Time.deltaTime = frameTime * Time.timeScale;
            StartScripts();
            if (Time.timeScale > 0) FixedStep();
            foreach (MonoBehaviour m in Scripts().Where(m => m.enabled && m.started && m.gameObject.activeInHierarchy)) Call(m, "Update");
            foreach (Routine r in routines.ToList())
            {
                if (r.frame == frameCount) continue;
                r.wait -= Time.deltaTime;
                if (r.wait <= 0.0001f) { routines.Remove(r); Resume(r); }
            }
            keysDown.Clear();
            mouseDown = new bool[3];
            DestroyQueued();
            if (sceneToLoad != null)
            {
                string scene = sceneToLoad;
                sceneToLoad = null;
                Load(scene);
            }
            Time.time += Time.deltaTime;
        }

        static void DestroyQueued()
        {
            foreach (Object o in destroyQueue.ToList())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            }
            destroyQueue.Clear();
        }

        /// <summary>Awake for scripts whose object is active, then Start for those enabled.</summary>
        static void StartScripts()
        {
            foreach (MonoBehaviour m in Scripts())
            {
                if (!m.awoken) { m.awoken = true; Call(m, "Awake"); }
            }
            foreach (MonoBehaviour m in Scripts().Where(m => m.enabled && !m.started && m.gameObject.activeInHierarchy))
            {
                m.started = true;
                Call(m, "Start");
            }
        }

        internal static void Play(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frameTime); i++) Frame();
        }

        static void FixedStep()
        {
            foreach (MonoBehaviour m in Scripts().Where(m => m.enabled && m.started)) Call(m, "FixedUpdate");
            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>()) body.Step(Time.deltaTime);
            touching.RemoveAll(t => !t.a || !t.b);
            foreach ((GameObject a, GameObject b) in touching.ToList())
            {
                if (IsTrigger(a, b)) SendBoth(a, b, "OnTriggerStay2D");
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return Object.FindObjectsOfType<MonoBehaviour>().ToList();
        }

        static void Remove(GameObject g)
        {
            if (g.destroyed) return;
            foreach (Transform child in g.transform.children.ToList()) Remove(child.gameObject);
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
            objects.Remove(g);
        }

        /// <summary>Runs the routine to its next yield; it ends with its object.</summary>
        internal static void Resume(Routine r)
        {
            if (!r.owner || !r.owner.gameObject.activeInHierarchy) return;
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e)
            {
                Error(e);
                return;
            }
            r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : 0;
            routines.Add(r);
        }

        /// <summary>Calls a script's method by name, if it has one; an exception is logged.</summary>
        internal static void Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try
            {
                m.Invoke(target, m.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Error(e.InnerException);
            }
        }

        static void Error(Exception e)
        {
            events.Add("error: " + e.GetType().Name + ": " + e.Message);
        }

        static void Send(GameObject to, string message, object arg)
        {
            foreach (MonoBehaviour m in to.components.OfType<MonoBehaviour>().ToList()) Call(m, message, arg);
        }

        static bool IsTrigger(GameObject a, GameObject b)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            return (ca && ca.isTrigger) || (cb && cb.isTrigger);
        }

        /// <summary>Trigger messages carry the other's collider, collision messages the other.</summary>
        static void SendBoth(GameObject a, GameObject b, string message)
        {
            bool trigger = message.StartsWith("OnTrigger");
            Send(a, message, trigger ? b.GetComponent<Collider2D>() : new Collision2D(b));
            Send(b, message, trigger ? a.GetComponent<Collider2D>() : new Collision2D(a));
        }

        internal static void Touch(GameObject a, GameObject b)
        {
            touching.Add((a, b));
            SendBoth(a, b, IsTrigger(a, b) ? "OnTriggerEnter2D" : "OnCollisionEnter2D");
        }

        internal static void Leave(GameObject a, GameObject b)
        {
            touching.RemoveAll(t => (t.a == a && t.b == b) || (t.a == b && t.b == a));
            SendBoth(a, b, IsTrigger(a, b) ? "OnTriggerExit2D" : "OnCollisionExit2D");
        }

        /// <summary>
        /// A mouse button goes down over the object for one frame. A click selects an input field,
        /// and a click anywhere else leaves nothing selected.
        /// </summary>
        internal static void Click(GameObject target, int button)
        {
            Camera camera = Camera.main;
            if (camera) mousePosition = camera.WorldToScreenPoint(target.transform.position);
            if (EventSystem.current) EventSystem.current.SetSelectedGameObject(target.GetComponent<UI.InputField>() ? target : null);
            mouseDown[button] = true;
            Frame();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
        internal static float time;
    }

    /// <summary>
    /// Only three members, where Unity's KeyCode has one per key.
    /// </summary>
    public enum KeyCode { E, Return, Space }

    /// <summary>Keys by lower-case name; the host sets them for a frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get { return Host.mousePosition; } }

        public static bool GetKey(string name)
        {
            return Host.keysHeld.Contains(name);
        }

        public static bool GetKeyDown(string name)
        {
            return Host.keysDown.Contains(name);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return GetKeyDown(key.ToString().ToLowerInvariant());
        }

        public static bool GetMouseButtonDown(int button)
        {
            return Host.mouseDown[button];
        }
    }

    public static class Screen
    {
        internal static int width = 1680, height = 1050;

        /// <summary>
        /// The fullscreen argument is ignored, whereas Unity applies it; only the stored size
        /// changes.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only and cleared by Reset, whereas Unity's PlayerPrefs are saved and read
        /// back across runs.
        /// </summary>
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Unity closes the player; this stub only sets a flag, which ends Program's command
            // loop, and records "quit".
            Host.quit = true;
            Host.events.Add("quit");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // The message goes to the host's events as "log: ...", not to Unity's console or log
            // file.
            Host.events.Add("log: " + message);
        }
    }

    public static class Random
    {
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : Host.random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)Host.random.NextDouble() * (max - min);
        }
    }

    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public class SerializeField : Attribute { }

    public class ExecuteInEditMode : Attribute { }

    public class TextArea : Attribute
    {
        public TextArea(int minLines, int maxLines) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Host.sceneToLoad = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Host.sceneName };
        }
    }
}

namespace UnityEngine.Events
{
    /// <summary>Only here so the scripts' using of this namespace resolves.</summary>
    internal static class Namespace { }
}
