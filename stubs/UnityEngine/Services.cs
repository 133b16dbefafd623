// Stand-in of the Unity engine (not Unity's code): time, input, saved preferences, scene loading,
// logs, sound and art placeholders, and the Android activity that hosts the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public enum KeyCode { A, B, C, F, G, Escape, JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3 }

    // Keys and axes come from the player's commands: a key goes down on the next frame and up on
    // the one after.
    public static class Input
    {
        static HashSet<KeyCode> pending = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void Press(KeyCode key) => pending.Add(key);
        public static void SetAxis(string name, float value) => axes[name] = value;

        internal static void BeginFrame()
        {
            up = down;
            down = pending;
            pending = new HashSet<KeyCode>();
        }

        internal static void Clear()
        {
            pending.Clear(); down.Clear(); up.Clear(); axes.Clear();
        }

        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
        public static string[] GetJoystickNames() => new string[0];
    }

    // Kept across scene loads, and across runs in a plain key=value file when File is set.
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, string> values = new SortedDictionary<string, string>(StringComparer.Ordinal);
        public static string File;

        public static void Load(string path)
        {
            File = path;
            values.Clear();
            if (!System.IO.File.Exists(path)) return;
            foreach (var line in System.IO.File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public static void Save()
        {
            if (File != null) System.IO.File.WriteAllLines(File, Lines());
        }

        public static IEnumerable<string> Lines() => values.Select(kv => kv.Key + "=" + kv.Value);
        public static void DeleteAll() => values.Clear();

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) =>
            values.TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => values[key] = value.ToString(CultureInfo.InvariantCulture);
    }

    // A load takes effect at the end of the frame.
    public static class Application
    {
        public static void LoadLevel(string name) => Engine.RequestLoad(Engine.IndexOf(name));
        public static void LoadLevel(int index) => Engine.RequestLoad(index);
        public static int loadedLevel => Engine.SceneIndex;
        public static string loadedLevelName => Engine.SceneName;

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.QuitRequested = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log.WriteLine(message);
        public static void LogError(object message) => Engine.Log.WriteLine("ERROR: " + message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireSphere(Vector3 center, float radius) { }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 800;
    }

    // The project has no art or sound: these are blank placeholders named after their fields.
    public class Texture : Object
    {
        public int width = 128, height = 64;
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioClip : Object { }

    // Logs what would sound.
    public class AudioSource : Behaviour
    {
        bool isMuted;
        float level = 1;

        public bool mute
        {
            get => isMuted;
            set { if (value != isMuted) Debug.Log("[sound] " + name + (value ? " muted" : " unmuted")); isMuted = value; }
        }

        public float volume
        {
            get => level;
            set { if (value != level) Debug.Log("[sound] " + name + " volume " + value); level = value; }
        }

        public void PlayOneShot(AudioClip clip) => Debug.Log("[sound] " + name + " plays " + (clip == null ? "nothing" : clip.name));
        public void Stop() => Debug.Log("[sound] " + name + " stops");
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine
    {
        internal readonly Engine.Routine routine;
        internal Coroutine(Engine.Routine routine) { this.routine = routine; }
    }

    // The Android activity that hosts the game: a call is logged; "Exit" ends the player, as the
    // activity finishing would. No ad service runs here, so "Unlock" and "ShowOver" grant nothing.
    public class AndroidJavaObject : IDisposable
    {
        public void Call(string methodName, params object[] args)
        {
            Debug.Log("[android] currentActivity." + methodName + "()");
            if (methodName == "Exit") Engine.QuitRequested = true;
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject, new() => new T();
    }
}
