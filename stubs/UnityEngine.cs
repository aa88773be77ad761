// Stand-in for the Unity engine (UnityEngine), which cannot run here. It is not rebuilt: it holds only the
// members the scripts call, plus Engine, the frame loop the host drives. The behaviour the scripts rely on is
// real: Start once before the first Update, Invoke by name in scaled time, Destroy at the end of the frame,
// scene loads at the next frame, and tag lookups that skip objects under an inactive parent.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object reads as false, as the engine's own null check does.
        public static implicit operator bool(Object o)
        {
            return (object)o != null && !o.destroyed;
        }

        /// <summary>
        /// Only a GameObject is removed at the end of the frame; destroying a component here leaves
        /// it on its object, unlike Unity, which removes the component.
        /// </summary>
        public static void Destroy(Object o)
        {
            Engine.doomed.Add(o);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable is called, unlike Unity, and this
            // engine never calls Awake either.
            active = value;
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return null;
        }

        public Component[] GetComponents()
        {
            return components.ToArray();
        }

        // Calls the method, public or private, on every script of this object that has it.
        public void SendMessage(string methodName, object value)
        {
            // A missing receiver is skipped silently here, whereas Unity's default RequireReceiver
            // option logs an error when no script has the method.
            foreach (Component c in GetComponents())
                if (c is MonoBehaviour b) Engine.Call(b, methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null here, unlike Unity, which throws.
            foreach (GameObject g in Engine.objects)
                if (g.tag == tag && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, at = Engine.time + time });
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field that is not combined with the parent's position, so moving a parent leaves
        /// its children in place, unlike Unity, where position is in world space and children
        /// follow.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.magnitude == 0) return;
            rotation = Quaternion.Euler(Mathf.Asin(-d.y / d.magnitude) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }
    }

    /// <summary>The frame loop the host drives; not an engine type.</summary>
    public static class Engine
    {
        internal class Pending { public MonoBehaviour target; public string method; public double at; }

        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string[] sceneNames = new string[0];
        public static Action<int> buildScene;
        public static float frameLength = 0.02f;
        internal static int scene = -1, nextScene = -1;
        internal static double time;
        internal static readonly List<Object> doomed = new List<Object>();
        internal static readonly List<Pending> invokes = new List<Pending>();

        /// <summary>One frame: a pending scene load, Start, physics, Update, due invokes, LateUpdate, Destroy.</summary>
        public static void Frame(Action physics = null)
        {
            if (nextScene >= 0)
            {
                foreach (GameObject g in objects.ToArray()) Remove(g);
                invokes.Clear();
                scene = nextScene;
                nextScene = -1;
                buildScene(scene);
            }
            for (List<MonoBehaviour> fresh = Live(false); fresh.Count > 0; fresh = Live(false))
                foreach (MonoBehaviour b in fresh)
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            if (physics != null) physics();
            foreach (MonoBehaviour b in Live(true))
                if (IsLive(b)) Call(b, "Update", null);
            time += Time.deltaTime;
            foreach (Pending p in invokes.FindAll(p => p.at <= time))
                if (invokes.Remove(p) && p.target) Call(p.target, p.method, null);
            foreach (MonoBehaviour b in Live(true))
                if (IsLive(b)) Call(b, "LateUpdate", null);
            foreach (Object o in doomed)
                foreach (GameObject g in objects.ToArray())
                    if (Under(g, o as GameObject)) Remove(g);
            doomed.Clear();
        }

        static bool Under(GameObject g, GameObject root)
        {
            return g == root || (g.transform.parent != null && Under(g.transform.parent.gameObject, root));
        }

        static void Remove(GameObject g)
        {
            objects.Remove(g);
            g.destroyed = true;
            foreach (Component c in g.GetComponents()) c.destroyed = true;
        }

        static bool IsLive(MonoBehaviour b)
        {
            return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
        }

        static List<MonoBehaviour> Live(bool started)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.GetComponents())
                    if (c is MonoBehaviour b && IsLive(b) && b.started == started) list.Add(b);
            return list;
        }

        internal static void Call(MonoBehaviour b, string method, object arg)
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// A fixed step rather than a measured one, unlike Unity, where deltaTime follows the real
        /// frame time.
        /// </summary>
        public static float deltaTime { get { return Engine.frameLength * timeScale; } }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    /// <summary>Saved values, kept in memory for this run.</summary>
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object>();

        public static bool HasKey(string key) { return saved.ContainsKey(key); }
        public static int GetInt(string key) { return saved.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return saved.TryGetValue(key, out object v) && v is float f ? f : 0; }
        public static void SetInt(string key, int value) { saved[key] = value; }
        public static void SetFloat(string key, float value) { saved[key] = value; }
        public static void DeleteAll() { saved.Clear(); }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void OpenURL(string url)
        {
            Console.WriteLine("Application.OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            if (quitting != null) quitting();
        }
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }

    public static class QualitySettings
    {
        static int level;

        public static int GetQualityLevel() { return level; }
        public static void SetQualityLevel(int index) { level = index; }
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
    }

    public class Collider : Component
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.nextScene = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            // An unknown name gives index -1, which queues no load and also cancels a load queued
            // earlier in the frame; Unity logs an error instead.
            LoadScene(System.Array.IndexOf(Engine.sceneNames, sceneName));
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.sceneNames[Engine.scene] };
        }
    }
}
