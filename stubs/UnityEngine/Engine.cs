// Stand-in for the Unity engine (a host that can't be had here): the frame loop, input, settings and scenes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now;
        public static float timeScale = 1;
        public static float deltaTime { get { return 0.02f * timeScale; } }

        /// <summary>
        /// Host side: runs frames of 0.02 s. On its first frame each active script gets Awake, then
        /// Start; then every frame FixedUpdate (none while timeScale is 0), Update, the invokes
        /// that are due, and destroyed objects go.
        /// </summary>
        public static void RunFrames(int frames)
        {
            for (int frame = 0; frame < frames; frame++)
            {
                now += deltaTime;
                List<MonoBehaviour> scripts = GameObject.scene.Where(o => o.activeSelf)
                    .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
                foreach (MonoBehaviour script in scripts)
                {
                    if (MonoBehaviour.started.Add(script))
                    {
                        script.Call("Awake");
                        script.Call("Start");
                    }
                }
                foreach (MonoBehaviour script in scripts)
                {
                    if (timeScale > 0)
                    {
                        script.Call("FixedUpdate");
                    }
                }
                foreach (MonoBehaviour script in scripts)
                {
                    script.Call("Update");
                }
                MonoBehaviour.RunInvokes();
                GameObject.scene.RemoveAll(o => GameObject.destroyed.Contains(o));
                GameObject.destroyed.Clear();
                Input.keysDown.Clear();
            }
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        /// <summary>
        /// Host side: the key is down for the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    /// <summary>
    /// Ints held in memory; Save writes them to a key=value file in the working folder, read back
    /// on the next run.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void Save()
        {
            File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
        }

        /// <summary>
        /// Host side.
        /// </summary>
        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        /// <summary>
        /// Host side: the build's scene list.
        /// </summary>
        public static string[] scenesInBuild = new string[0];
        public static int loadedLevel;
        public static string loadedLevelName;
        public static int levelCount { get { return scenesInBuild.Length; } }

        /// <summary>
        /// Ends the current scene, every object destroyed. Scenes are not written, so the host
        /// builds the new one.
        /// </summary>
        public static void LoadLevel(string name)
        {
            GameObject.scene.Clear();
            loadedLevel = Array.IndexOf(scenesInBuild, name);
            loadedLevelName = name;
            Console.WriteLine("Scene loaded: " + name);
        }

        public static void LoadLevel(int index)
        {
            LoadLevel(scenesInBuild[index]);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quit");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL: " + url);
        }
    }
}
