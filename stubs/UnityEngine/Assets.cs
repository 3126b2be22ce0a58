// Stand-in for Unity's assets, animation, audio and storage (Animator, AnimationClip, AudioSource,
// AudioClip, Sprite, TextAsset, Gizmos, SerializeField, PlayerPrefs, Resources). Nothing is drawn
// or heard: a played sound is logged. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        string state = "";

        /// <summary>Seconds that a state's clip lasts, where one is given; other clips are blank, of length 0.</summary>
        internal readonly Dictionary<string, float> lengths = new Dictionary<string, float>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public void CrossFade(string stateName, float transitionDuration)
        {
            state = stateName;
        }

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void StopPlayback()
        {
        }

        /// <summary>The clip now playing: one entry, named after its state.</summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            lengths.TryGetValue(state, out float length);
            return new[] { new AnimatorClipInfo(new AnimationClip { name = state, length = length }) };
        }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; }

        internal AnimatorClipInfo(AnimationClip clip)
        {
            this.clip = clip;
        }
    }

    public sealed class AnimationClip : Object
    {
        public float length { get; internal set; }
    }

    public sealed class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool mute { get; set; }
        public bool loop { get; set; }

        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("Sound: " + clip?.name + (mute ? " (muted)" : ""));
        }
    }

    public sealed class AudioClip : Object
    {
    }

    public sealed class Sprite : Object
    {
    }

    public sealed class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        /// <summary>Nothing to draw on here.</summary>
        public static void DrawSphere(Vector3 center, float radius)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    /// <summary>Saved values, read from and written to the file that the host names.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }

        public static void Save()
        {
            if (file == null)
                return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> kv in values)
                lines.Add(kv.Key + "\t" + (kv.Value is int i ? "int\t" + i : "float\t" + ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture)));
            File.WriteAllLines(file, lines);
        }

        /// <summary>Reads the saves in path (none when it does not exist yet); Save writes them back there.</summary>
        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (path == null || !File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3)
                    continue;
                if (parts[1] == "int")
                    values[parts[0]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
                else
                    values[parts[0]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
            }
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        /// <summary>A prefab the host registered under path, else the text of Resources/path.xml.</summary>
        public static Object Load(string path)
        {
            if (prefabs.TryGetValue(path, out GameObject prefab))
                return prefab;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".xml");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }
    }
}
