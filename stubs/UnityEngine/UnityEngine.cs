// A plain stand-in of the Unity engine, which is not on these machines: only the members that
// src/ calls and that the example needs to play Unity's part. It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy takes effect at once in this stub, while Unity waits until the end of the current
    /// frame.
    /// </summary>
    public class SerializeField : Attribute { }

    public class Object
    {
        bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        public static void Destroy(Object o) => DestroyImmediate(o);

        public static void DestroyImmediate(Object o)
        {
            o.destroyed = true;
            // Only the object's own components are marked as destroyed and its children stay
            // alive, unlike Unity, which destroys the whole hierarchy.
            if (o is GameObject gameObject)
                gameObject.components.ForEach(c => c.destroyed = true);
        }

        // No other scene is loaded here, so every object lives on.
        public static void DontDestroyOnLoad(Object o) { }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        /// <summary>
        /// Inactive objects are searched too in this stub, while Unity's form without arguments
        /// skips them.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component =>
            components.OfType<T>().FirstOrDefault(c => c)
            ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();

        public void SendMessage(string methodName)
        {
            foreach (var component in gameObject.components.ToList())
                if (component)
                    component.Call(methodName);
        }

        internal void Call(string methodName) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localEulerAngles { get; set; }

        /// <summary>
        /// The transform is added to the new parent without leaving its old one, unlike Unity,
        /// which moves it.
        /// </summary>
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public enum KeyCode { UpArrow, DownArrow }

    public static class Input
    {
        // The keys that the host holds down this frame.
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
    }

    public static class Time
    {
        // Set by the host each frame.
        public static float deltaTime;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    // Stands for the Java side of the Android activity and its ad service, which are not
    // rebuilt: Call prints the Java call that it stands for and shows no ad.
    public class AndroidJavaObject : IDisposable
    {
        readonly string path;

        public AndroidJavaObject(string path) => this.path = path;

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(path + "." + fieldName);

        public void Call(string methodName) => Console.WriteLine(path + "." + methodName);

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke()
        {
            foreach (var listener in listeners.ToArray())
                listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
