// A plain stand-in for the Unity engine (UnityEngine.dll), which is a host program and is not
// rebuilt here. It holds only the members that this project's scripts and its start (example/)
// call: a scene of GameObjects and their components, and PlayerPrefs kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>The first component of type T whose GameObject is active, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Component component in Component.scene)
            {
                if (component is T found && component.gameObject.activeInHierarchy)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        /// <summary>No parents are modelled, so this is the object's own active state.</summary>
        public bool activeInHierarchy
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Component.scene.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        internal static readonly List<Component> scene = new List<Component>();

        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Sprite : Object
    {
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
