// Stand-in for the game engine's device and service classes (namespace UnityEngine): Application,
// Time, Input, PlayerPrefs, Resources, Debug, Gizmos and the enums the scripts name. The device
// settings are set by a host. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, Unknown
    }

    public enum KeyCode
    {
        None,
        Escape,
        Return,
        Space,
        Menu
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public static class Application
    {
        private static string s_dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Environment.CurrentDirectory, "data");

        /// <summary>
        /// The platform, language, reachability and editor flag are plain fields with fixed
        /// starting values that a host may overwrite, whereas Unity reports them from the running
        /// device as read-only properties.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static NetworkReachability internetReachability = NetworkReachability.NotReachable;
        public static bool isEditor = false;

        /// <summary>Every address given to OpenURL, in order (the stand-in opens nothing).</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>Set once Quit has been called.</summary>
        public static bool QuitRequested;

        /// <summary>The data the game ships with, read-only.</summary>
        public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        /// <summary>The data folder; a host may point it elsewhere before the first use.</summary>
        public static string persistentDataPath
        {
            get { return s_dataPath; }
            // Unlike Unity, where this path is read-only, the setter drops the loaded PlayerPrefs
            // so the next read loads the file from the new folder.
            set
            {
                s_dataPath = value;
                PlayerPrefs.Reload();
            }
        }

        public static string loadedLevelName = string.Empty;

        /// <summary>Loads a level that the host has listed in EngineHost.Levels, at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            EngineHost.LoadLevel(name);
        }

        public static AsyncOperation LoadLevelAsync(string name)
        {
            return EngineHost.LoadLevel(name);
        }

        public static void OpenURL(string url)
        {
            // The address is only recorded, whereas Unity opens it with the device's handler.
            OpenedUrls.Add(url);
        }

        public static void Quit()
        {
            // Only sets the flag and returns, whereas Unity shuts the player down.
            QuitRequested = true;
        }
    }

    public static class Time
    {
        private static double s_time;

        public static float time
        {
            get { return (float)s_time; }
        }

        public static float deltaTime { get; private set; }

        public static int frameCount { get; private set; }

        /// <summary>
        /// Time moves only when the host calls Advance, by whatever step it gives, instead of
        /// following the real frame clock as in Unity.
        /// </summary>
        internal static void Advance(float dt)
        {
            s_time += dt;
            deltaTime = dt;
            frameCount++;
        }
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> s_up = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> s_axes = new Dictionary<string, float>();

        public static bool GetKey(KeyCode key)
        {
            return s_held.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return s_up.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return s_axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        internal static void EndFrame()
        {
            s_up.Clear();
        }

        internal static void Clear()
        {
            s_held.Clear();
            EndFrame();
            s_axes.Clear();
        }
    }

    /// <summary>Key-value store kept in one file in the data folder, written on every change.</summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, JsonElement> s_values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); }
        }

        internal static void Reload()
        {
            s_values = null;
        }

        private static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return s_values;
            }
        }

        private static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value);
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value);
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            JsonElement e;
            return Values.TryGetValue(key, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.Log.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            EngineHost.Log.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            EngineHost.Log.WriteLine("Error: " + message);
        }
    }

    /// <summary>Editor drawing aids; nothing is drawn.</summary>
    public static class Gizmos
    {
        public static void DrawIcon(Vector3 center, string name, bool allowScaling)
        {
        }
    }
}
