// Stand-in for the Unity engine: only the members the game's scripts call, and the few the example
// needs to do the engine's part. Nothing is rendered and no clock runs; GameObject.SendMessage calls
// a script's method by name as the engine does, and a coroutine runs to its end at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool alive { get { return true; } }

        // As in the engine, an object of a scene that is gone compares equal to null.
        public static bool operator ==(Object a, Object b) { return Live(a) == Live(b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        static object Live(Object o) { return (object)o != null && o.alive ? o : null; }
        public override bool Equals(object o) { return base.Equals(o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Gives back an empty object that takes the original's name with "(Clone)" added;
            // Unity copies the original with its components and children.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        /// <summary>
        /// Scripts on inactive objects are found too, since activeSelf is not checked; Unity's
        /// FindObjectOfType skips inactive objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject gameObject in GameObject.scene)
            {
                T found = gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene; clearing it unloads the scene.
        public static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
            transform = AddComponent<Transform>();
        }

        internal override bool alive { get { return scene.Contains(this); } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default(T);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if (script != null) script.Run(methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        internal override bool alive { get { return gameObject.alive; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal void Run(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A script without the method is skipped silently; Unity's SendMessage logs an error
            // when no script on the object has it.
            if (method == null) return;
            IEnumerator routine = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
            while (routine != null && routine.MoveNext()) { }
        }

        /// <summary>
        /// The delay is ignored and the method runs at once; Unity calls it after the given number
        /// of seconds.
        /// </summary>
        public void Invoke(string methodName, float time) { Run(methodName); }

        public static void print(object message) { Debug.Log(message); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Camera : Component
    {
        /// <summary>
        /// Any Camera found first is returned; Unity returns the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main { get { return Object.FindObjectOfType<Camera>(); } }
    }

    public class Texture2D : Object
    {
        public byte[] bytes;
    }

    public class Material : Object
    {
        public Texture2D mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class BoxCollider : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Debug.Log("AudioSource: music plays on " + gameObject.name);
        }
    }

    // Fetches its URL at once through HttpClient, which honours the http_proxy setting.
    public class WWW
    {
        public byte[] bytes = new byte[0];
        public string error;
        public Texture2D texture { get { return new Texture2D { bytes = bytes }; } }

        public WWW(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult();
                    response.EnsureSuccessStatusCode();
                    bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>
        /// A settable field here, which TestScene reassigns; in Unity it is a read-only property.
        /// </summary>
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity3d")).FullName;

        public static void OpenURL(string url) { Debug.Log("Application: opens " + url); }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }
        /// <summary>
        /// Values live only in memory for the life of the process and are never written to disk,
        /// unlike Unity's PlayerPrefs.
        /// </summary>
        public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
    }

    public enum TextAnchor { UpperCenter }

    public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
