// Stands in for UnityEngine's runtime services: Time, Random, Screen, Debug, PlayerPrefs, Application, Resources, assets and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get { return inFixedTimeStep ? fixedDeltaTime : mDeltaTime; } }
        public static float unscaledDeltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static bool inFixedTimeStep { get; internal set; }
        private static float mDeltaTime;

        internal static void beginFrame(float delta)
        {
            frameCount++;
            unscaledDeltaTime = delta;
            mDeltaTime = delta * timeScale;
            time += mDeltaTime;
        }

        internal static void reset()
        {
            time = unscaledDeltaTime = mDeltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public static partial class Random
    {
        private static System.Random sRandom = new System.Random();

        public static void InitState(int seed) { sRandom = new System.Random(seed); }
        /// <summary>
        /// Both this and the float Range below come from NextDouble, so max itself is never
        /// returned, where Unity's float range includes max.
        /// </summary>
        public static float value { get { return (float)sRandom.NextDouble(); } }
        public static float Range(float min, float max) { return min + (float)sRandom.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return min < max ? sRandom.Next(min, max) : min; }
    }

    public static partial class SleepTimeout
    {
        public const int SystemSetting = -2;
    }

    public static partial class Screen
    {
        /// <summary>
        /// Width and height are settable here, with fixed defaults, where in Unity they are
        /// read-only and report the actual screen.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public static partial class Debug
    {
        public static void Log(object message) { write(LogType.Log, message); }
        /// <summary>
        /// The context object is ignored in this stub, where Unity uses it to highlight that object
        /// in the editor.
        /// </summary>
        public static void Log(object message, Object context) { write(LogType.Log, message); }
        public static void LogWarning(object message) { write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { write(LogType.Warning, message); }
        public static void LogError(object message) { write(LogType.Error, message); }
        public static void LogError(object message, Object context) { write(LogType.Error, message); }
        public static void LogException(Exception exception) { write(LogType.Exception, exception); }

        private static void write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            if (type == LogType.Log) Console.Out.WriteLine(text);
            else Console.Error.WriteLine(type + ": " + text);
            Application.raiseLog(text, type);
        }
    }

    // Kept in the file PlayerPrefs.filePath names (set by the Player or a test), as key: "i:"/"f:"/"s:" + value; Save writes it.
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, object> sValues = new Dictionary<string, object>();
        private static string sFilePath;

        public static string filePath
        {
            get { return sFilePath; }
            set
            {
                sFilePath = value;
                sValues = new Dictionary<string, object>();
                if (value == null || !File.Exists(value)) return;
                foreach (KeyValuePair<string, string> pair in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(value)))
                {
                    string text = pair.Value.Substring(2);
                    sValues[pair.Key] = pair.Value[0] == 'i' ? int.Parse(text, CultureInfo.InvariantCulture) :
                        (pair.Value[0] == 'f' ? (object)float.Parse(text, CultureInfo.InvariantCulture) : text);
                }
            }
        }

        public static void SetInt(string key, int value) { sValues[key] = value; }
        public static void SetFloat(string key, float value) { sValues[key] = value; }
        public static void SetString(string key, string value) { sValues[key] = value; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return sValues.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return sValues.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return sValues.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return sValues.ContainsKey(key); }
        public static void DeleteKey(string key) { sValues.Remove(key); }
        public static void DeleteAll() { sValues.Clear(); }

        /// <summary>
        /// Nothing is written unless filePath is set, and only when Save is called, where Unity
        /// also writes PlayerPrefs on quit.
        /// </summary>
        public static void Save()
        {
            if (sFilePath == null) return;
            string dir = Path.GetDirectoryName(Path.GetFullPath(sFilePath));
            Directory.CreateDirectory(dir);
            Dictionary<string, string> file = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> pair in sValues)
            {
                file[pair.Key] = (pair.Value is int ? "i:" : (pair.Value is float ? "f:" : "s:")) + Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
            }
            File.WriteAllText(sFilePath, JsonSerializer.Serialize(file));
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer = 1,
        WindowsPlayer = 2,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
    }

    public static partial class Application
    {
        private static string sDataFolder = Path.Combine(Path.GetTempPath(), "arena-client");

        // The folder a run keeps its data in (the Player's --data): persistent, streaming and cache paths lie under it.
        public static string dataFolder { get { return sDataFolder; } set { sDataFolder = Path.GetFullPath(value); } }
        public static string persistentDataPath { get { return folder("persistent"); } }
        public static string streamingAssetsPath { get { return folder("StreamingAssets"); } }

        private static string folder(string sub)
        {
            string path = Path.Combine(sDataFolder, sub).TrimEnd(Path.DirectorySeparatorChar);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Settable here, where Unity's platform and version are read-only.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer :
            (OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer);
        public static string version { get; set; } = "1.0";

        // What the run asked of the host: Quit and OpenURL are recorded, not carried out.
        public static bool quitRequested { get; set; }
        public static readonly List<string> openedURLs = new List<string>();
        public static void Quit() { quitRequested = true; }
        public static void OpenURL(string url) { openedURLs.Add(url); }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// The stack trace is always empty in this stub, where Unity passes one.
        /// </summary>
        internal static void raiseLog(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }
    }

    public partial class TextAsset : Object
    {
        private readonly byte[] mBytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { mBytes = Encoding.UTF8.GetBytes(text); }
        public TextAsset(byte[] bytes) { mBytes = bytes; }

        public byte[] bytes { get { return mBytes; } }
        public string text { get { return Encoding.UTF8.GetString(mBytes); } }
        public override string ToString() { return text; }
    }

    public partial class Material : Object
    {
        private readonly Dictionary<string, float> mFloats = new Dictionary<string, float>();

        public float GetFloat(string name) { return mFloats.TryGetValue(name, out float v) ? v : 0f; }
        public void SetFloat(string name, float value) { mFloats[name] = value; }
    }

    public sealed partial class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    // Reads Assets/Resources under rootPath: Load(path) asks each reader for <rootPath>/<path><extension>; text files give TextAssets.
    // Other stand-ins add readers (addReader(".prefab", ...)); what a reader builds is an asset: its GameObjects stay out of the scene until Instantiate.
    public static partial class Resources
    {
        public delegate Object Reader(string file, Type type);

        private static string sRootPath;
        private static List<KeyValuePair<string, Reader>> sReaders;

        // Made on first use, so readers added from static initializers of other parts of this class find it.
        private static List<KeyValuePair<string, Reader>> readers
        {
            get
            {
                if (sReaders == null)
                {
                    sReaders = new List<KeyValuePair<string, Reader>>();
                    foreach (string ext in new string[] { ".bytes", ".txt", ".json", ".xml", ".csv", ".lua" }) sReaders.Add(new KeyValuePair<string, Reader>(ext, readText));
                }
                return sReaders;
            }
        }

        public static string rootPath
        {
            get { return sRootPath ??= findRoot(Directory.GetCurrentDirectory()) ?? findRoot(AppContext.BaseDirectory) ?? findRoot(sourceFolder()); }
            set { sRootPath = value; }
        }

        // The repo this stand-in was built from, for runs whose output lies outside it (--artifacts-path).
        private static string sourceFolder([System.Runtime.CompilerServices.CallerFilePath] string file = "") { return Path.GetDirectoryName(file); }

        private static string findRoot(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string path = Path.Combine(d.FullName, "Assets", "Resources");
                if (Directory.Exists(path)) return path;
            }
            return null;
        }

        // Adds a reader of <path><extension> files; readers added later are asked first.
        public static void addReader(string extension, Reader reader)
        {
            readers.Insert(0, new KeyValuePair<string, Reader>(extension, reader));
        }

        private static Object readText(string file, Type type)
        {
            return type.IsAssignableFrom(typeof(TextAsset)) ? new TextAsset(File.ReadAllBytes(file)) : null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        /// <summary>
        /// Each call builds a new object, where Unity returns the same loaded instance for the same
        /// asset.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (rootPath == null || path == null) return null;
            string basePath = Path.Combine(rootPath, path.Replace('\\', '/'));
            foreach (KeyValuePair<string, Reader> pair in readers.ToArray())
            {
                string file = basePath + pair.Key;
                if (!File.Exists(file)) continue;
                Object.sBuildingAsset++;
                try
                {
                    Object asset = pair.Value(file, systemTypeInstance);
                    if (asset == null) continue;
                    asset.name = Path.GetFileName(path);
                    return asset;
                }
                finally
                {
                    Object.sBuildingAsset--;
                }
            }
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
        public AddComponentMenu(string menuName, int order) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class DisallowMultipleComponent : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class RequireComponent : Attribute
    {
        public Type m_Type0;
        public Type m_Type1;
        public Type m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2, Type requiredComponent3) : this(requiredComponent, requiredComponent2) { m_Type2 = requiredComponent3; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class HelpURLAttribute : Attribute
    {
        public HelpURLAttribute(string url) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed partial class SerializeField : Attribute { }
}
