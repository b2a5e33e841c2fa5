// Stand-in for the Unity engine (UnityEngine): the game objects, components and engine services that the
// game's scripts call, doing in plain .NET what the engine does for them. Nothing is drawn, played or simulated.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, an object that was destroyed compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed, bGone = (object)b == null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o && this == o; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj)
        {
            // Destruction takes effect at once here, where the engine destroys at the end of the
            // frame. A component destroyed on its own is only marked and stays in its GameObject's
            // list.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                GameObject.scene.Remove(go);
                foreach (Component component in go.components)
                    component.destroyed = true;
            }
        }

        // The loaded scene's game objects, or their components of type T.
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in GameObject.scene)
            {
                if (go is T t)
                    found.Add(t);
                found.AddRange(go.GetComponents<T>());
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>()
        {
            T[] found = GetComponents<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in components)
                if (component is T t)
                    found.Add(t);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Changing it here sends no OnEnable or OnDisable, unlike the engine.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 forward { get { return localRotation * Vector3.forward; } }
        public Vector3 right { get { return localRotation * Vector3.right; } }
    }

    public class Camera : Behaviour
    {
        // The first camera tagged "MainCamera" in the scene, as the engine finds it.
        public static Camera main
        {
            get
            {
                foreach (Camera camera in FindObjectsOfType<Camera>())
                    if (camera.gameObject.tag == "MainCamera")
                        return camera;
                return null;
            }
        }
    }

    public enum ForceMode
    {
        Impulse = 1
    }

    // Nothing is simulated: the body keeps what it was given for the current physics step.
    public class Rigidbody : Component
    {
        public Vector3 torque;
        public Vector3 force;

        public void AddTorque(Vector3 torque) { this.torque = this.torque + torque; }
        /// <summary>
        /// The mode is ignored, so an impulse is summed like a plain force.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) { this.force = this.force + force; }
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool ignoreListenerVolume;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
    }

    // No scenes or browser here: it says what it was asked to open.
    public static class Application
    {
        public static void OpenURL(string url) { Debug.Log("Application: open " + url); }
        public static void LoadLevelAsync(int index) { Debug.Log("Application: load level " + index); }
    }

    // Reads the game's art from the Resources folder copied beside the program, sorted by name.
    public static class Resources
    {
        static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object, new()
        {
            // A missing folder throws DirectoryNotFoundException here, where the engine's Load
            // gives null. A found asset holds only its name.
            string[] files = Directory.GetFiles(Path.Combine(root, Path.GetDirectoryName(path)), Path.GetFileName(path) + ".*");
            return files.Length > 0 ? Asset<T>(files[0]) : null;
        }

        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string[] files = Directory.GetFiles(Path.Combine(root, path));
            Array.Sort(files, StringComparer.Ordinal);
            return Array.ConvertAll(files, Asset<T>);
        }

        static T Asset<T>(string file) where T : Object, new()
        {
            string path = Path.GetRelativePath(root, file).Replace('\\', '/');
            return new T { name = path.Substring(0, path.Length - Path.GetExtension(path).Length) };
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored, so AddComponent adds no required component, unlike the engine.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}
