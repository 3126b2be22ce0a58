// Stand-in for the Unity player's frame loop, with Time, Screen, Application, Input and Debug.
// Engine is not a Unity type: it is the hook through which a host (example/) builds scenes and
// prefabs, feeds input and runs frames. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        internal static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        internal static double now;
        internal static int? sceneToLoad;
        /// <summary>Frames run since the last scene load.</summary>
        internal static int framesSinceLoad;

        static int buildDepth;
        static readonly List<MonoBehaviour> toAwake = new List<MonoBehaviour>();
        static readonly List<(Object obj, double due)> toDestroy = new List<(Object, double)>();
        static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly HashSet<(Rigidbody body, Collider other)> contacts = new HashSet<(Rigidbody, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Keys held, axes and buttons, and touches for the next frame; the host sets them.</summary>
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly HashSet<string> ButtonsDown = new HashSet<string>();
        public static readonly List<Touch> Touches = new List<Touch>();

        public static bool QuitRequested { get; internal set; }

        public static void SetScreen(int width, int height, float dpi, RuntimePlatform platform)
        {
            Screen.width = width;
            Screen.height = height;
            Screen.dpi = dpi;
            Application.platform = platform;
        }

        /// <summary>Adds a scene to the build order; its index is Application.loadedLevel once loaded.</summary>
        public static void AddScene(string name, Action build)
        {
            scenes.Add((name, build));
        }

        /// <summary>A prefab asset: Instantiate runs build on a fresh GameObject of that name.</summary>
        public static GameObject Prefab(string name, Action<GameObject> build)
        {
            return new GameObject(name, build);
        }

        /// <summary>A prefab that Resources.Load finds under its name.</summary>
        public static GameObject Resource(string name, Action<GameObject> build)
        {
            GameObject prefab = Prefab(name, build);
            Resources.prefabs[name] = prefab;
            return prefab;
        }

        /// <summary>Runs build, then Awake and OnEnable for what it made, as after a load.</summary>
        public static T Build<T>(Func<T> build)
        {
            buildDepth++;
            T made;
            try
            {
                made = build();
            }
            finally
            {
                buildDepth--;
            }
            if (buildDepth == 0)
            {
                MonoBehaviour[] pending = toAwake.ToArray();
                toAwake.Clear();
                foreach (MonoBehaviour b in pending)
                    Awaken(b);
            }
            return made;
        }

        /// <summary>Unloads every object not kept by DontDestroyOnLoad and builds the scene.</summary>
        public static void LoadScene(string name)
        {
            Load(scenes.FindIndex(s => s.name == name));
        }

        static void Load(int index)
        {
            sceneToLoad = null;
            framesSinceLoad = 0;
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
                DestroyNow(go);
            Application.loadedLevel = index;
            Build(() =>
            {
                scenes[index].build();
                return 0;
            });
        }

        /// <summary>One frame: Start, collisions, Update, LateUpdate, due Invokes, then the end of the frame.</summary>
        public static void Step(float seconds)
        {
            framesSinceLoad++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (!b.started && b.awoken && Live(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            Collide();
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b))
                    Send(b, "Update");
            foreach (MonoBehaviour b in Behaviours())
                if (b.started && Live(b))
                    Send(b, "LateUpdate");
            foreach (var call in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(call);
                if (!call.target.destroyed)
                    CallInvoked(call.target, call.method);
            }
            EndCommand();
        }

        /// <summary>Carries out the destroys and the scene load that were asked for.</summary>
        public static void EndCommand()
        {
            foreach (var d in toDestroy.Where(d => d.due <= now).ToList())
            {
                toDestroy.Remove(d);
                DestroyNow(d.obj);
            }
            if (sceneToLoad.HasValue)
                Load(sceneToLoad.Value);
        }

        static MonoBehaviour[] Behaviours()
        {
            return components.OfType<MonoBehaviour>().ToArray();
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>A script added while something is being built wakes when the build ends, else at once.</summary>
        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour b))
                return;
            if (buildDepth > 0)
                toAwake.Add(b);
            else
                Awaken(b);
        }

        static void Awaken(MonoBehaviour b)
        {
            if (b.awoken || b.destroyed || !b.gameObject.activeInHierarchy)
                return;
            b.awoken = true;
            Send(b, "Awake");
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
                Send(b, "OnEnable");
        }

        internal static void Activated(GameObject go)
        {
            if (buildDepth > 0)
                return;
            foreach (Component c in Subtree(go).SelectMany(o => o.components.ToArray()))
            {
                if (!(c is MonoBehaviour b) || b.destroyed || !b.gameObject.activeInHierarchy)
                    continue;
                if (!b.awoken)
                    Awaken(b);
                else if (b.enabled)
                    Send(b, "OnEnable");
            }
        }

        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject o in Subtree(child.gameObject))
                    yield return o;
        }

        /// <summary>
        /// Only a GameObject made by Prefab or Resource can be copied, and the copy is rebuilt by
        /// running its build action again. Unity's Instantiate clones any Object, including scene
        /// objects and components.
        /// </summary>
        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject prefab = original as GameObject;
            if (ReferenceEquals(prefab, null) || prefab.build == null)
                throw new ArgumentException("only a prefab can be instantiated: " + original);
            return Build(() =>
            {
                GameObject go = new GameObject(prefab.name);
                prefab.build(go);
                go.transform.position = position;
                go.transform.rotation = rotation;
                return go;
            });
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj)
                toDestroy.Add((obj, now + delay));
        }

        /// <summary>
        /// Scripts get no OnDisable or OnDestroy message when destroyed here, while Unity sends
        /// them both.
        /// </summary>
        static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.destroyed)
                    return;
                foreach (GameObject o in Subtree(go).ToList())
                {
                    o.destroyed = true;
                    objects.Remove(o);
                    foreach (Component c in o.components)
                    {
                        c.destroyed = true;
                        components.Remove(c);
                    }
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (obj is Component c && !c.destroyed)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
        }

        internal static void Invoke(MonoBehaviour target, string method, float time)
        {
            invokes.Add((target, method, now + time));
        }

        internal static void CancelInvoke(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => i.target == target && i.method == method);
        }

        static void CallInvoked(MonoBehaviour target, string method)
        {
            MethodInfo m = Find(target.GetType(), method, -1);
            if (m == null || m.GetParameters().Length != 0)
            {
                Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            Call(target, m, new object[0]);
        }

        /// <summary>Calls a message such as Awake or Update when the script has it.</summary>
        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = Find(b.GetType(), message, args.Length);
            if (m != null)
                Call(b, m, args);
        }

        static MethodInfo Find(Type type, string name, int parameters)
        {
            if (messages.TryGetValue((type, name + parameters), out MethodInfo found))
                return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && (parameters < 0 || m.GetParameters().Length == parameters));
            messages[(type, name + parameters)] = found;
            return found;
        }

        /// <summary>An exception in a script is logged and the frame goes on, as in Unity.</summary>
        internal static void Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException ?? e;
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
            }
        }

        /// <summary>
        /// Only the scripts on the Rigidbody's own object get OnCollisionEnter, and no
        /// OnCollisionStay or OnCollisionExit is ever sent. Unity sends all three messages, and to
        /// both objects.
        /// </summary>
        static void Collide()
        {
            Collider[] colliders = components.OfType<Collider>().Where(c => c.gameObject.activeInHierarchy).ToArray();
            foreach (Rigidbody body in components.OfType<Rigidbody>().Where(r => r.gameObject.activeInHierarchy).ToArray())
            {
                Collider[] own = colliders.Where(c => c.gameObject == body.gameObject).ToArray();
                HashSet<GameObject> mine = new HashSet<GameObject>(Subtree(body.gameObject));
                foreach (Collider other in colliders.Where(c => !mine.Contains(c.gameObject)))
                {
                    bool touching = own.Any(c => !c.destroyed && Collider.Overlap(c, other));
                    if (!touching)
                        contacts.Remove((body, other));
                    else if (!body.destroyed && contacts.Add((body, other)))
                        foreach (MonoBehaviour b in body.gameObject.components.OfType<MonoBehaviour>().ToArray())
                            Send(b, "OnCollisionEnter", new Collision(other.gameObject));
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Engine.now; } }
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed defaults until the host calls SetScreen, where Unity reports the real display.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
        public static float dpi { get; internal set; } = 320;
        /// <summary>
        /// A plain property with no effect, unlike Unity, where it controls screen dimming on
        /// mobile.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Defaults to Android instead of reporting the platform actually running.
        /// </summary>
        public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
        public static int loadedLevel { get; internal set; }

        public static void OpenURL(string url)
        {
            // Prints the URL and opens nothing.
            Console.WriteLine("Application.OpenURL: " + url);
        }

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            LoadLevel(Engine.scenes.FindIndex(s => s.name == name));
        }

        public static void LoadLevel(int index)
        {
            Console.WriteLine("Application.LoadLevel: " + Engine.scenes[index].name);
            Engine.sceneToLoad = index;
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            // Only raises QuitRequested; the host has to stop stepping frames itself.
            Engine.QuitRequested = true;
        }
    }

    public enum KeyCode
    {
        /// <summary>
        /// A single key, where Unity's KeyCode lists the whole keyboard, mouse and joystick.
        /// </summary>
        A
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        public static int touchCount { get { return Engine.Touches.Count; } }

        public static Touch GetTouch(int index)
        {
            return Engine.Touches[index];
        }

        public static bool GetKey(KeyCode key)
        {
            return Engine.Keys.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            // An axis the host never set reads as 0, while Unity throws for an axis that is not
            // set up.
            return Engine.Axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetButtonDown(string buttonName)
        {
            // True on every frame while the host leaves the name in ButtonsDown, not only on the
            // frame of the press as in Unity.
            return Engine.ButtonsDown.Contains(buttonName);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        /// <summary>
        /// Internal here, where Unity's LogError is public, so only stub code can call it.
        /// </summary>
        internal static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }
}
