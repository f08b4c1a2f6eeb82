// A plain stand-in for the parts of the Unity engine that the game's scripts call, so that they
// build and run without the engine. Sound goes to the console instead of a device.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Object
    {
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            System.Console.WriteLine($"sound {clip.name} at volume {volumeScale}");
        }
    }

    public class Collider2D
    {
        public string tag;

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }
    }

    public class MonoBehaviour
    {
        /// <summary>Calls the script's method of that name, private ones too, as the engine does.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(this, value == null ? null : new[] { value });
        }
    }

    /// <summary>Saved ints, one key=value a line in PlayerPrefs.txt in the current folder.</summary>
    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";

        static Dictionary<string, int> Read()
        {
            return !File.Exists(Path) ? new Dictionary<string, int>() : File.ReadAllLines(Path)
                .Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
        }

        public static int GetInt(string key)
        {
            return Read().GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(Path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
