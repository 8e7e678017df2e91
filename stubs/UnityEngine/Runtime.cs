// Stands in for Unity 4's runtime services: Application, Time, Screen, SystemInfo, Input, Debug, GUI,
// PlayerPrefs, the yield instructions and the attributes the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsEditor, IPhonePlayer, Android }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";
        public static bool runInBackground;
        public static int targetFrameRate = -1;
        /// <summary>Set by the host.</summary>
        public static string dataPath { get; set; } = AppContext.BaseDirectory;
        /// <summary>Set by the host; PlayerPrefs and the game's documents live here.</summary>
        public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "persistent");
        /// <summary>Set by the host; the stand-in is a phone.</summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

        public static void Quit() { Debug.Log("[app] Quit"); UnityPlayer.quitRequested = true; }

        /// <summary>The level loads at the end of the current frame.</summary>
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void LoadLevel(int index) { string n = Engine.LevelName(index); if (n != null) LoadLevel(n); }
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            if (name == null) { op.isDone = true; return op; }
            Engine.pendingOps.Add(op);
            LoadLevel(name);
            return op;
        }
        public static AsyncOperation LoadLevelAsync(int index) { return LoadLevelAsync(Engine.LevelName(index)); }
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts the engine's fixed Step scaled by timeScale here, so deltaTime is
        /// constant unless timeScale changes, whereas Unity measures the real time the last frame
        /// took.
        /// </summary>
        public static float deltaTime { get { return Engine.Step * Engine.timeScale; } }
        public static float time { get { return Engine.time; } }
        public static float timeScale { get { return Engine.timeScale; } set { Engine.timeScale = value; } }
    }

    public static class Screen
    {
        public static int width { get { return UnityPlayer.screenWidth; } }
        public static int height { get { return UnityPlayer.screenHeight; } }
        /// <summary>
        /// The value is only stored and changes nothing, whereas in Unity it controls whether the
        /// device's screen dims and sleeps.
        /// </summary>
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class SystemInfo
    {
        /// <summary>Stable per persistent data path.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                // Unity reads an identifier from the device, but here it is the lower-case hex
                // SHA-1 of persistentDataPath, so hosts that share a path share an identifier and
                // changing the path changes it.
                byte[] h = SHA1.HashData(Encoding.UTF8.GetBytes(Application.persistentDataPath ?? ""));
                return Convert.ToHexString(h).ToLowerInvariant();
            }
        }
        /// <summary>
        /// The name is fixed here, whereas Unity reports the name the device's user gave it.
        /// </summary>
        public static string deviceName { get { return "StandInPhone"; } }
    }

    public enum KeyCode
    {
        /// <summary>
        /// The members number from 0 in order here, so Backspace is 1 and A is 19, whereas Unity
        /// gives them character codes such as Backspace 8, Space 32 and A 97, so an int cast to
        /// KeyCode names other keys.
        /// </summary>
        None, Backspace, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        internal static readonly List<KeyCode> queuedKeys = new List<KeyCode>();
        internal static readonly List<Touch> queuedTouches = new List<Touch>();
        static readonly List<KeyCode> keys = new List<KeyCode>();
        static readonly List<Touch> touches = new List<Touch>();

        /// <summary>Keys and touches the host queued become this frame's input.</summary>
        internal static void Latch()
        {
            keys.Clear(); keys.AddRange(queuedKeys); queuedKeys.Clear();
            touches.Clear(); touches.AddRange(queuedTouches); queuedTouches.Clear();
        }
        internal static void Clear() { queuedKeys.Clear(); queuedTouches.Clear(); keys.Clear(); touches.Clear(); }

        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>A typed key is a tap: down and up in the same frame.</summary>
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return keys.Contains(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message == null ? "Null" : message.ToString()); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + (message ?? "Null")); }
        public static void LogError(object message) { Console.WriteLine("Error: " + (message ?? "Null")); }
    }

    public static class GUI
    {
        internal static string pendingClick;
        /// <summary>True once, in OnGUI, when the host's "click TEXT" named this button.</summary>
        public static bool Button(Rect position, string text) { return pendingClick != null && pendingClick == text; }
    }

    /// <summary>Kept in PlayerPrefs.json under Application.persistentDataPath, written on each change.</summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, string> strings; static Dictionary<string, int> ints; static Dictionary<string, float> floats;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static void Load()
        {
            if (strings != null && loadedFrom == FilePath) return;
            loadedFrom = FilePath;
            strings = new Dictionary<string, string>(); ints = new Dictionary<string, int>(); floats = new Dictionary<string, float>();
            if (!File.Exists(loadedFrom)) return;
            try
            {
                using JsonDocument d = JsonDocument.Parse(File.ReadAllText(loadedFrom));
                foreach (JsonProperty p in d.RootElement.GetProperty("strings").EnumerateObject()) strings[p.Name] = p.Value.GetString();
                foreach (JsonProperty p in d.RootElement.GetProperty("ints").EnumerateObject()) ints[p.Name] = p.Value.GetInt32();
                foreach (JsonProperty p in d.RootElement.GetProperty("floats").EnumerateObject()) floats[p.Name] = p.Value.GetSingle();
            }
            catch (Exception e) { Debug.LogWarning("PlayerPrefs: unreadable " + loadedFrom + ": " + e.Message); }
        }
        internal static void Forget() { strings = null; }

        public static void Save()
        {
            Load();
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(new { strings, ints, floats }));
        }
        static void Remove(string key) { strings.Remove(key); ints.Remove(key); floats.Remove(key); }

        public static string GetString(string key, string defaultValue = "") { Load(); string v; return strings.TryGetValue(key, out v) ? v : defaultValue; }
        public static int GetInt(string key, int defaultValue = 0) { Load(); int v; return ints.TryGetValue(key, out v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { Load(); float v; return floats.TryGetValue(key, out v) ? v : defaultValue; }
        /// <summary>
        /// Each Set and DeleteKey writes the whole file at once, whereas Unity keeps changes in
        /// memory until Save or a normal quit.
        /// </summary>
        public static void SetString(string key, string value) { Load(); Remove(key); strings[key] = value; Save(); }
        public static void SetInt(string key, int value) { Load(); Remove(key); ints[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Load(); Remove(key); floats[key] = value; Save(); }
        public static bool HasKey(string key) { Load(); return strings.ContainsKey(key) || ints.ContainsKey(key) || floats.ContainsKey(key); }
        public static void DeleteKey(string key) { Load(); Remove(key); Save(); }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal object wait;
        internal int resumeFrame;
        internal float resumeTime;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>A level load: done at the end of the frame it was asked in.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }
}
