// Stand-in for the Unity engine: only the members the scripts and the start program call, with no
// frames, physics or rendering; the caller plays the engine's part by sending Unity's messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public struct Quaternion
    {
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
    }

    public class Object
    {
        public string name;

        /// <summary>
        /// Unity destroys the object after t seconds, or at the end of the frame for zero. This
        /// stub only logs it and, for a GameObject with zero delay, removes it from the Find list
        /// at once. A delayed destroy, or a destroy of a component, removes nothing.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Debug.Log("Destroy " + obj.name + " after " + t + " s");
            if (t == 0f && obj is GameObject gameObject)
            {
                GameObject.scene.Remove(gameObject);
            }
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unlike Unity, which copies every component of the original, this clone gets only a
            // fresh Transform.
            GameObject clone = new GameObject(original.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        private readonly List<Component> components = new();
        public string tag;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.name == name);

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                SendMessage(value ? "OnEnable" : "OnDisable");
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which calls Awake on a new MonoBehaviour here, this stub runs nothing,
            // so callers send Awake themselves.
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Collider : Component
    {
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
    }

    public class GUIText : Component
    {
        public Vector2 pixelOffset;
        public int fontSize;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static void SetResolution(int width, int height, bool fullscreen) => (Screen.width, Screen.height) = (width, height);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new();
        /// <summary>
        /// Values stay in memory only, while Unity's PlayerPrefs persist between runs.
        /// </summary>
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
    }

    public static class Application
    {
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public float fillAmount = 1f;
    }
}
