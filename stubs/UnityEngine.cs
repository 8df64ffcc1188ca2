// Stand-in for the Unity engine (UnityEngine): a plain, in-memory version of the part of its API that
// the scripts, the example and the tests call, with Unity's object, lifecycle, coroutine and scene rules.
// Nothing is drawn or played: sound, pictures and animation are values only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Unity defers Destroy until after the current frame's update loop. This stub acts at
        /// once: the object leaves the hierarchy, and it, its children and their components compare
        /// equal to null right away.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.transform.parent == null) GameObject.roots.Remove(go);
                else go.transform.parent.children.Remove(go.transform);
                foreach (var g in go.Tree())
                {
                    g.destroyed = true;
                    g.components.ForEach(c => c.destroyed = true);
                }
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            roots.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            if (value) Engine.Wake(new[] { this });
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
        }

        internal IEnumerable<GameObject> Tree() => transform.children.ToList().SelectMany(c => c.gameObject.Tree()).Prepend(this);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// In Unity, position is in world space and moves with the parent. Here it is a plain field
        /// that moving or reparenting a parent leaves unchanged.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent { get; private set; }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p)
        {
            if (parent == null) GameObject.roots.Remove(gameObject);
            else parent.children.Remove(this);
            parent = p;
            if (p == null) GameObject.roots.Add(gameObject);
            else p.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled => !destroyed && enabled && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Coroutine.running.Add(c);
            c.Next();
            return c;
        }

        public void StopCoroutine(IEnumerator routine) => Coroutine.running.RemoveAll(c => c.routine == routine);

        internal void Call(string method, params object[] args) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public class Coroutine
    {
        internal static List<Coroutine> running = new List<Coroutine>();
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        int frame;
        double resumeAt;

        internal void Next()
        {
            bool more = false;
            try { more = routine.MoveNext(); }
            finally { if (!more) running.Remove(this); }
            frame = Time.frameCount;
            resumeAt = routine.Current is WaitForSeconds w ? Time.now + w.seconds : 0;
        }

        internal void Step()
        {
            if (!owner || !owner.gameObject.activeInHierarchy) running.Remove(this);
            else if (Time.frameCount > frame && Time.now >= resumeAt) Next();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The host's part (the example and the tests): build settings, frames, keys.
    public static class Engine
    {
        public static Action[] scenes;
        public static bool quit;
        internal static bool building;

        public static void Press(KeyCode key) => Input.down = key;

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            Time.frameCount++;
            try
            {
                Wake(GameObject.roots);
                foreach (var b in Behaviours(GameObject.roots))
                    if (b.awoken && !b.started && b.isActiveAndEnabled) { b.started = true; b.Call("Start"); }
                foreach (var b in Behaviours(GameObject.roots))
                    if (b.started && b.isActiveAndEnabled) b.Call("Update");
                foreach (var c in Coroutine.running.ToList())
                    if (Coroutine.running.Contains(c)) c.Step();
            }
            finally
            {
                Input.down = KeyCode.None;
                SceneManager.Load();
            }
        }

        internal static void Wake(IEnumerable<GameObject> tops)
        {
            if (building) return;
            foreach (var b in Behaviours(tops))
                if (b && !b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; b.Call("Awake"); }
        }

        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> tops) =>
            tops.ToList().SelectMany(g => g.Tree()).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
    }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class Texture : Object { }

    public class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Texture GetTexture(string name) => textures.GetValueOrDefault(name);
        public void SetTexture(string name, Texture value) => textures[name] = value;
    }

    public class Animator : Behaviour { }

    public class Animation : Behaviour
    {
        public bool isPlaying;
        public void Play() => isPlaying = true;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1);
        public static Color black => new Color(0, 0, 0);
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
    }

    /// <summary>
    /// Unity keeps PlayerPrefs on disk between runs. This stub holds them in memory only, so they
    /// last only as long as the process.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key) is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => prefs.GetValueOrDefault(key) is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static void SetFloat(string key, float value) => prefs[key] = value;
        public static void DeleteKey(string key) => prefs.Remove(key);
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        internal static int frameCount;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static KeyCode down;
        public static bool GetKeyDown(KeyCode key) => key == down;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        /// <summary>
        /// Unity closes the player here. This stub only prints a line and sets Engine.quit, which
        /// ends the example's command loop.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }

        /// <summary>
        /// Unlike Unity, which hands the URL to the system, this opens nothing and only prints it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
    }

    public enum FullScreenMovieControlMode { CancelOnInput }

    public static class Handheld
    {
        /// <summary>
        /// Prints a line instead of vibrating the device.
        /// </summary>
        public static void Vibrate() => Console.WriteLine("Handheld.Vibrate");

        public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) =>
            Console.WriteLine("Handheld.PlayFullScreenMovie " + path);
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        /// <summary>
        /// Unity moves objects marked DontDestroyOnLoad into a separate scene, so they are not
        /// among the active scene's roots. This stub returns every root, kept ones included.
        /// </summary>
        public GameObject[] GetRootGameObjects() => GameObject.roots.ToArray();
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static int active, next = -1;
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;

        internal static void Load()
        {
            if (next < 0) return;
            active = next;
            next = -1;
            foreach (var go in GameObject.roots.ToList())
                if (!go.kept) Object.Destroy(go);
            Engine.building = true;
            try { Engine.scenes[active](); }
            finally { Engine.building = false; }
            Engine.Wake(GameObject.roots);
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        List<Action> calls = new List<Action>();
        public void AddListener(Action call) => calls.Add(call);
        public void Invoke() => calls.ForEach(c => c());
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
    public class Image : MonoBehaviour { public Color color = Color.white; }

    public class Slider : MonoBehaviour
    {
        public float value;
        public Events.UnityEvent onValueChanged = new Events.UnityEvent();
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
