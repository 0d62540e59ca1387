// Stand-in for the Unity engine, which is not rebuilt here: only the members that the game's scripts
// call, behaving as the scripts expect. It prints one line for each effect that a player would hear
// or see and that the scripts don't read back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A destroyed GameObject is no longer found, its scripts get OnDestroy and then stop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject && GameObject.all.Remove(gameObject))
            {
                Console.WriteLine("destroyed " + gameObject.name);
                gameObject.SendMessage("OnDestroy");
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public readonly Renderer renderer;
        internal readonly AudioSource audio;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            renderer = AddComponent<Renderer>();
            audio = AddComponent<AudioSource>();
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            return all.Find(gameObject => gameObject.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private or not, on each of the object's scripts.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public AudioSource audio
        {
            get { return gameObject.audio; }
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield at once; each yield resumes it next frame.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }

        internal void Call(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name + " on " + gameObject.name);
        }
    }

    public class AudioClip : Object
    {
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

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode[] keysDown = new KeyCode[0];

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Application
    {
        internal static string levelToLoad;
        internal static bool quitting;

        /// <summary>
        /// The scene ends at the end of this frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        /// <summary>
        /// The game ends at the end of this frame.
        /// </summary>
        public static void Quit()
        {
            quitting = true;
        }
    }

    /// <summary>
    /// Ints by key, a missing key reading 0; Save writes them to a file in the working directory,
    /// read back on first use.
    /// </summary>
    public static class PlayerPrefs
    {
        internal const string FileName = "PlayerPrefs.txt";
        internal static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                return values ??= File.Exists(FileName)
                    ? File.ReadLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                    : new Dictionary<string, int>();
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
