// Stand-in for the Unity engine (not rebuilt): only the members that this project calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
    public class MonoBehaviour {
        public static void print(object message) {
            Console.WriteLine(message);
        }
    }

    public class TextMesh {
        public string text;
    }

    public class GameObject {
        private static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<object> components = new List<object>();
        private readonly string path;
        public string tag;
        public bool activeSelf = true;

        public GameObject(string name, GameObject parent = null) {
            path = parent == null ? name : parent.path + "/" + name;
            all.Add(this);
        }

        /// <summary>
        /// Matches only the full path from the root, and returns the last object made, inactive or
        /// not; Unity also finds a bare name at any depth and skips inactive objects.
        /// </summary>
        public static GameObject Find(string name) {
            return all.LastOrDefault(o => o.path == name);
        }

        public static GameObject FindGameObjectWithTag(string tag) {
            return all.LastOrDefault(o => o.tag == tag);
        }

        public T AddComponent<T>() where T : new() {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Holds ints only, kept in PlayerPrefs.txt, which is read once on first use.
    /// </summary>
    public static class PlayerPrefs {
        private static readonly Dictionary<string, int> ints = File.Exists("PlayerPrefs.txt")
            ? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('='))
                .ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value) {
            ints[key] = value;
        }

        public static void Save() {
            File.WriteAllLines("PlayerPrefs.txt", ints.Select(p => p.Key + "=" + p.Value));
        }
    }
}
