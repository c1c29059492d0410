// A stand-in for the Unity engine (UnityEngine): only the members that the scripts call, and what the start needs
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; Unity would also call OnEnable or OnDisable.
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            // Unlike Unity, adding a component runs no Awake or OnEnable.
            component.gameObject = this;
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        // Runs the routine to its end; an exception inside it is logged, as the engine does, and the program goes on
        public void StartCoroutine(IEnumerator routine)
        {
            try
            {
                // Runs every step now; Unity resumes after each yield on later frames.
                while (routine.MoveNext())
                {
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.GetValueOrDefault(name);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Ignored here; Unity adds the required component with the script.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }

    // Strings by key, saved to a file in the current directory and read back at the next launch
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.json";
        static Dictionary<string, string> prefs = File.Exists(file) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();

        public static string GetString(string key)
        {
            return prefs.GetValueOrDefault(key, "");
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }

        public static void Save()
        {
            File.WriteAllText(file, JsonSerializer.Serialize(prefs));
        }
    }

    public static class Application
    {
        // There is no browser here: the URL is written out
        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new();

        public void AddField(string fieldName, string value)
        {
            fields.Add(new(fieldName, value ?? ""));
        }
    }
}

// Only imported by LinkScript: an empty class keeps the namespace in the assembly
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
