// Stand-in for the engine's static services: time, saved preferences, application, scenes, touch input, log and URLs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return values.TryGetValue(key, out var v) && v is float f ? f : 0f; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }

        /// <summary>Replaces every value with those saved in the file, none where there is no file.</summary>
        public static void Load(string path)
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
                values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)float.Parse(parts[2], CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Unity's PlayerPrefs.Save takes no path and writes to the platform's own storage. This
        /// one writes a file of tab-separated lines (type, key and value), which Load reads back.
        /// </summary>
        public static void Save(string path)
        {
            File.WriteAllLines(path, values.Select(kv => (kv.Value is int ? "int" : "float") + "\t" + kv.Key + "\t"
                + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loadedLevel; } }

        /// <summary>
        /// An unknown name gives index -1 here. Unity logs an error and loads nothing.
        /// </summary>
        public static void LoadLevel(string name) { LoadLevel(Array.IndexOf(Engine.scenes, name)); }
        public static void LoadLevel(int index) { Engine.pendingLevel = index; }

        public static void OpenURL(string url) { Console.WriteLine("url " + url); }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Engine.quitting = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class WWW
    {
        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1920 by 1080 here. In Unity these give the real screen size.
        /// </summary>
        public static int width = 1920;
        public static int height = 1080;
    }

    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>The fingers on the screen this frame, as the player feeds them.</summary>
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = Engine.loadedLevel, name = Engine.scenes[Engine.loadedLevel] };
        }
    }
}
