// Stand-in for the Unity engine: only the members that the game's scripts call, plus the Engine class
// that the player and the tests drive it with. A plain frame loop, no drawing; effects that no
// screen can show print one line.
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
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
        public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 one => new Vector2(1, 1);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity => default;
        public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public override string ToString() => FormattableString.Invariant($"({r:0.##}, {g:0.##}, {b:0.##}, {a:0.##})");
    }

    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
        internal virtual void Kill() => destroyed = true;
        /// <summary>
        /// Destruction happens at once here, while Unity defers it to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj) => obj?.Kill();
        public static void DestroyObject(Object obj) => Destroy(obj);
        /// <summary>
        /// Only a GameObject is accepted here, and a component throws a cast error; Unity keeps the
        /// component's whole GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).persistent = true;
        public static GameObject Instantiate(GameObject original) => original.Copy(null);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = original.Copy(null);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
        public static T FindObjectOfType<T>() where T : Component => Engine.Active().Select(g => g.GetComponent<T>()).FirstOrDefault(c => !(c is null));
    }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool persistent;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }
        public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = (Transform)AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t))) AddComponent(type);
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(g => g.name == name);
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            // Awake waits for the next Engine.Frame, whereas Unity runs Awake inside AddComponent
            // when the object is active.
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A message with no receiver does nothing here, while Unity by default logs an error.
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray()) Engine.Call(behaviour, methodName, value);
        }

        internal GameObject Copy(Transform parent)
        {
            // Clones also wait a frame for Awake, where Unity's Instantiate awakens them at once.
            var copy = new GameObject(parent is null ? name + "(Clone)" : name) { activeSelf = activeSelf };
            copy.components = components.Select(c => c.Clone(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.children = new List<Transform>();
            copy.transform.parent = null;
            if (parent is null) copy.transform.localPosition = transform.position;
            else copy.transform.SetParent(parent, false);
            foreach (var child in transform.children) child.gameObject.Copy(copy.transform);
            return copy;
        }

        internal override void Kill()
        {
            foreach (var b in components.OfType<MonoBehaviour>().Where(b => b.awoken).ToArray()) Engine.Call(b, "OnDestroy");
            destroyed = true;
            Engine.objects.Remove(this);
            foreach (var component in components) component.destroyed = true;
            foreach (var child in transform.children.ToArray()) child.gameObject.Kill();
            transform.parent?.children.Remove(transform);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal virtual Component Clone(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
        internal override void Kill()
        {
            destroyed = true;
            gameObject.components.Remove(this);
        }
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName));
        public static void print(object message) => Debug.Log(message);
        internal override Component Clone(GameObject owner)
        {
            var copy = (MonoBehaviour)base.Clone(owner);
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 local, scale = new Vector3(1, 1, 1);
        Quaternion rotationValue;
        internal List<Transform> children = new List<Transform>();
        public Transform parent { get; internal set; }
        public bool hasChanged { get; set; }
        public int childCount => children.Count;
        public Vector3 localPosition { get => local; set { local = value; hasChanged = true; } }
        public Vector3 position
        {
            // World position only adds parent offsets and ignores parent scale and rotation,
            // unlike Unity.
            get => parent is null ? local : parent.position + local;
            set => localPosition = parent is null ? value : value - parent.position;
        }
        public Vector3 localScale { get => scale; set { scale = value; hasChanged = true; } }
        public Quaternion localRotation { get => rotationValue; set { rotationValue = value; hasChanged = true; } }
        /// <summary>
        /// World rotation is the local one here, whatever the parent's rotation.
        /// </summary>
        public Quaternion rotation { get => localRotation; set => localRotation = value; }
        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 eulers) => localRotation = Quaternion.Euler(rotationValue.eulerAngles + eulers);
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
        }
    }

    public class RectTransform : Transform { }
    public class Renderer : Component { public int sortingOrder; }
    public class SpriteRenderer : Renderer { public Sprite sprite; public Color color = new Color(1, 1, 1, 1); }
    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class BoxCollider : Component { }

    public class ParticleSystem : Component
    {
        public Color startColor;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets the flag, and no particles are emitted.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public void Play() => PlayOneShot(clip);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip.name);
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    public class Camera : Behaviour
    {
        public static Camera main => FindObjectOfType<Camera>();
        /// <summary>
        /// Screen points come back unchanged, so the player's coordinates act as world coordinates;
        /// Unity projects them through the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool pressedThisFrame;
        internal static KeyCode key, keyDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && pressedThisFrame;
        public static bool GetKey(KeyCode code) => key == code;
        public static bool GetKeyDown(KeyCode code) => keyDown == code;
    }

    public static class Cursor { public static bool visible = true; }

    public static class Application
    {
        public static string bundleIdentifier = "";
        public static int loadedLevel => Engine.scene;
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
        public static void Quit()
        {
            Console.WriteLine("[quit]");
            Engine.quit = true;
        }
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory and are cleared by Engine.Start, whereas Unity saves them
        /// between runs.
        /// </summary>
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// The frame time is a fixed 1/60 second, unlike Unity's measured time, so waits are exact
        /// frame counts.
        /// </summary>
        public const float deltaTime = 1f / 60;
        public static float time => Engine.frame * deltaTime;
    }

    /// <summary>
    /// The attribute is ignored, so AddComponent does not add the required component as Unity does.
    /// </summary>
    public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    // The host's side: the build order of scenes, the frame loop, and the player's input.
    public static class Engine
    {
        class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public float at; }

        public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Action> nextFrame = new List<Action>();
        internal static int frame, scene, pendingLoad = -1;
        public static bool quit;
        static GameObject pressed;
        static bool releasing;

        public static GameObject[] Active() => objects.Where(g => g.activeInHierarchy).ToArray();
        public static GameObject FindAny(string name) => GameObject.Find(name) ?? objects.FirstOrDefault(g => g.name == name);

        public static void Start()
        {
            foreach (var root in objects.Where(g => g.transform.parent is null).ToArray()) root.Kill();
            routines.Clear();
            nextFrame.Clear();
            PlayerPrefs.values.Clear();
            admob.Admob.instance = null;
            ChartboostSDK.Chartboost.cached.Clear();
            frame = 0;
            quit = false;
            pressed = null;
            Load(0);
        }

        public static void Press(GameObject target, Vector3 at)
        {
            pressed = target;
            Input.mousePosition = at;
            Input.pressedThisFrame = true;
        }

        public static void Release() => releasing = true;
        // A key pressed this frame, or, when held, one kept down since the frame before.
        public static void Key(KeyCode code, bool held = false)
        {
            Input.key = code;
            Input.keyDown = held ? KeyCode.None : code;
        }
        internal static void Later(Action action) => nextFrame.Add(action);

        public static void Run(float seconds)
        {
            for (int end = frame + Math.Max(1, (int)Math.Round(seconds / Time.deltaTime)); frame < end && !quit;) Frame();
        }

        public static void Frame()
        {
            var actions = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (var action in actions) action();
            var behaviours = Behaviours();
            foreach (var b in behaviours.Where(b => !b.awoken && Live(b)))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in behaviours.Where(b => !b.started && Live(b)))
            {
                b.started = true;
                if (Call(b, "Start") is IEnumerator steps) b.StartCoroutine(steps);
            }
            if (pressed != null)
            {
                var message = Input.pressedThisFrame ? "OnMouseDown" : releasing ? "OnMouseUp" : "OnMouseDrag";
                // Mouse messages go to the pressed object whether or not it has a collider, while
                // Unity sends them only to colliders hit under the pointer.
                foreach (var b in pressed.components.OfType<MonoBehaviour>().ToArray()) if (Live(b)) Call(b, message);
            }
            if (releasing) pressed = null;
            foreach (var b in Behaviours()) if (b.started && Live(b)) Call(b, "Update");
            foreach (var routine in routines.ToArray()) if (routine.frame < frame && Time.time >= routine.at) Step(routine);
            frame++;
            Input.pressedThisFrame = releasing = false;
            Input.key = Input.keyDown = KeyCode.None;
            if (pendingLoad >= 0) Load(pendingLoad);
        }

        static void Load(int index)
        {
            foreach (var root in objects.Where(g => !g.persistent && g.transform.parent is null).ToArray()) root.Kill();
            pendingLoad = -1;
            scene = index;
            Scenes[index].build();
            Console.WriteLine($"[scene] {index} {Scenes[index].name}");
        }

        static MonoBehaviour[] Behaviours() => Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        internal static object Call(MonoBehaviour target, string methodName, object value = null)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            var args = method?.GetParameters().Length > 0 ? new[] { value } : null;
            return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            if (routine.owner.destroyed || !routine.steps.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frame;
            routine.at = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; public int buildIndex; }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.Scenes[Engine.scene].name, buildIndex = Engine.scene };
        /// <summary>
        /// The load happens at the end of the current frame, in Engine.Frame, after every Update
        /// and coroutine step of that frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingLoad = sceneBuildIndex;
    }
}
