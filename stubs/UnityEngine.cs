// Stand-in for the Unity engine (UnityEngine of the Unity 4 era), which is not rebuilt: only the
// members the scripts call, doing the work they rely on, so that the scripts run as written in a
// plain .NET process. Scene.cs holds the loaded level and the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Marks obj for removal at the end of the frame, or once t seconds of game time have gone.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null)
                Scene.Destroy(obj, t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // Only this object's own components are copied; Unity's Instantiate also clones the
            // child objects, which in this stub stay with the original.
            foreach (Component component in source.components)
                if (!(component is Transform))
                    copy.components.Add(component.CopyTo(copy));
            Scene.objects.Add(copy);
            Scene.Wake(copy);
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent(typeof(Transform));
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// An active object of the loaded level with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Scene.objects.Find(o => o.activeSelf && o.name == name);
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public void SendMessage(string methodName)
        {
            if (!Scene.Send(this, methodName))
                Scene.Output("Error: SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public Camera camera
        {
            get { return GetComponent<Camera>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    /// <summary>
    /// The messages are found by name and called through reflection, as Unity sends them; they
    /// are declared here only so that the scripts' overrides compile.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        public virtual void Awake() { }
        public virtual void Start() { }
        public virtual void Update() { }
        public virtual void OnGUI() { }
        public virtual void OnMouseDown() { }
        public virtual void OnCollisionEnter(Collision collision) { }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Scene.timers.Add(new Scene.Timer { target = this, method = methodName, left = time, rate = repeatRate });
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Positions are world values: moving a parent leaves its children where they are.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Transform parent { get; set; }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Transform FindChild(string name)
        {
            GameObject child = Scene.objects.Find(o => o.transform.parent == this && o.name == name);
            return child == null ? null : child.transform;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// The angles are kept exactly as given, so Euler(0, -90, 0).eulerAngles.y stays -90 here,
        /// where Unity reads it back in 0 to 360, as about 270.
        /// </summary>
        public static Quaternion Euler(Vector3 euler)
        {
            return new Quaternion { eulerAngles = euler };
        }
    }

    public struct Rect
    {
        /// <summary>
        /// This stub drops the values, where Unity's Rect keeps them as x, y, width and height.
        /// </summary>
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class Animator : Component
    {
        public bool enabled = true;
        public float speed = 1;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public float volume = 1;

        public void Play()
        {
            Scene.Output("sound played on " + name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Scene.Output("sound " + clip + " played on " + name);
        }
    }

    public class Camera : Component
    {
        public float aspect;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider;
    }

    public enum ScreenOrientation { Unknown, LandscapeRight }

    public enum KeyCode { None, Escape }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>
        /// Every frame is 1/60 s of real time, scaled to game time.
        /// </summary>
        public static float deltaTime
        {
            get { return timeScale / 60f; }
        }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            return Scene.key == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && Scene.clicked != null;
        }
    }

    public static class GUI
    {
        /// <summary>
        /// The rect is ignored here: a button counts as pressed when its text equals Scene.pressed,
        /// where Unity draws it and tests the mouse against the rect.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return text == Scene.pressed;
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The level is loaded at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Scene.level = name;
        }

        public static void OpenURL(string url)
        {
            Scene.Output("URL opened: " + url);
        }

        public static void Quit()
        {
            Scene.Output("quit");
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Scene.Output("vibrate");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Scene.Output("" + message);
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Max(0, Math.Min(1, t));
        }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();

        /// <summary>
        /// From min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }
    }
}
