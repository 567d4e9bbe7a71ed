// Stand-in for the Unity engine (a host that can't be had here): renderers, audio, camera and animator. Nothing is drawn and nothing sounds.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Material : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            Console.WriteLine("Play " + clip.name + " at (" + position.x + ", " + position.y + ", " + position.z + "), volume " + volume);
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The active object tagged "MainCamera" that has a Camera.
        /// </summary>
        public static Camera main
        {
            get { return GameObject.scene.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        /// <summary>
        /// Host side.
        /// </summary>
        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public Color color;
    }

    /// <summary>
    /// fillAmount is kept within 0..1, as the engine does.
    /// </summary>
    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0, 1); }
        }
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Imported by the scripts and unused: this lets the import resolve.
    /// </summary>
    public class SceneManager
    {
    }
}
