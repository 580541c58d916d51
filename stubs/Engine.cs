// A stand-in of the Unity engine, written from what the game scripts call: objects and components,
// scene loads, saved preferences, audio that keeps state only (there is no sound device), the UI
// parts the scripts touch, and the pointer, whose state the host sets for each frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<GameObject> live = new List<GameObject>();
        internal bool destroyed;
        public string name;

        /// <summary>Takes a GameObject, with its components, or one component out of the live objects.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is null) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                live.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        /// <summary>Every live object of type T, active or not, GameObjects and components alike.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            live.SelectMany(go => go.components.Prepend<Object>(go)).OfType<T>().ToArray();

        // A destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public int layer;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Serialized fields are set by the host after this, then it sends Awake.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method, public or not, on each live component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null && !component.destroyed)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeField : System.Attribute { }

    /// <summary>Position only; a child's position follows its parent's.</summary>
    public class Transform : Component
    {
        private Vector3 localPosition;
        private Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set { var world = position; parentTransform = value; position = world; }
        }

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }
    }

    public class Camera : Component
    {
        public static Camera main => live.FirstOrDefault(go => go.tag == "MainCamera")?.GetComponent<Camera>();

        /// <summary>Looks straight down from the camera, one world unit a pixel.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            var eye = transform.position;
            return new Ray(new Vector3(eye.x + pos.x, eye.y, eye.z + pos.y), new Vector3(0, -1, 0));
        }
    }

    public struct Color { public float r, g, b, a; }

    public class Material : Object { }

    public class Animator : Component { }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public float pitch = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static bool quitRequested { get; private set; }
        public static void Quit() => quitRequested = true;
    }

    /// <summary>Set by the host for each frame: there is no pointer device.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool buttonDown, buttonUp;
        public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && buttonUp;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { }

    public class Button : Component
    {
        public bool interactable = true;
    }
}

namespace UnityEngine.SceneManagement
{
    using System.Collections.Generic;

    /// <summary>Scene contents are built by the host; a load only clears the old scene.</summary>
    public static class SceneManager
    {
        private static readonly List<string> loaded = new List<string>();

        public static void LoadScene(string sceneName)
        {
            foreach (var go in Object.FindObjectsOfType<GameObject>())
            {
                if (!go.kept) Object.Destroy(go);
            }
            if (!loaded.Contains(sceneName)) loaded.Add(sceneName);
            Application.loadedLevelName = sceneName;
            foreach (var go in Object.FindObjectsOfType<GameObject>())
            {
                go.SendMessage("OnLevelWasLoaded", loaded.IndexOf(sceneName));
            }
        }
    }
}
