/*
 * Stand-in for the Unity engine's static services: Time, Debug, Application, Screen, Input,
 * PlayerPrefs, Resources, LayerMask, and the attributes that scripts carry.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static partial class Time
    {
        static double start = EngineLoop.clock.Elapsed.TotalSeconds, last;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return time; } }
        /// <summary>
        /// The scale is stored but nothing reads it: deltaTime and time always advance at full
        /// speed, where Unity multiplies them by timeScale.
        /// </summary>
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        /// <summary>
        /// When a fixed step is set, this gives game time rather than wall-clock time since startup
        /// as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return EngineLoop.FixedStep > 0 ? time : (float)(EngineLoop.clock.Elapsed.TotalSeconds - start); } }
        /// <summary>
        /// Never reset on a level load, unlike Unity, which counts from the last level loaded.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }

        internal static void BeginFrame(float fixedStep)
        {
            double now = EngineLoop.clock.Elapsed.TotalSeconds - start;
            deltaTime = frameCount == 0 ? 0f : fixedStep > 0 ? fixedStep : (float)(now - last);
            last = now;
            time += deltaTime;
            frameCount++;
        }
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static partial class Debug
    {
        /// <summary>
        /// Fixed at true, where Unity gives false in a non-development player.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
        public static void LogException(Exception e, Object context) { Write(LogType.Exception, e); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void DrawLine(Vector3 a, Vector3 b, Color c = default(Color)) { }

        static readonly object gate = new object();
        static void Write(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            lock (gate)
            {
                TextWriter w = type == LogType.Log ? Console.Out : Console.Error;
                w.WriteLine(type == LogType.Log ? text : type + ": " + text);
                w.Flush();
            }
            Application.OnLog(text, type);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, WebGLPlayer = 17
    }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        /// <summary>Each log line, as the engine reports it.</summary>
        public static event LogCallback logMessageReceived;
        /// <summary>
        /// The stack trace passed on is always empty, where Unity fills it in.
        /// </summary>
        internal static void OnLog(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }

        static string Setting(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }
        static string Folder(string path) { return Path.GetFullPath(path).TrimEnd('/'); }

        // The start sets these from its arguments; by default they come from the environment.
        public static string persistentDataPath { get; set; } = Folder(Setting("GAME_DATA", "data"));
        public static string streamingAssetsPath { get; set; } = Folder(Setting("GAME_CONTENT", "content"));
        public static string dataPath { get { return streamingAssetsPath; } }
        public static string temporaryCachePath { get { return Path.GetTempPath().TrimEnd('/'); } }
        public static RuntimePlatform platform { get; set; } =
            Enum.TryParse(Setting("GAME_PLATFORM", "LinuxPlayer"), out RuntimePlatform p) ? p : RuntimePlatform.LinuxPlayer;
        public static string unityVersion { get; set; } = Setting("GAME_UNITY_VERSION", "4.6.1f1");
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = 30;
        public static string version { get { return Setting("GAME_VERSION", "1.0"); } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static void Quit() { EngineLoop.Quit(); }
        /// <summary>
        /// Only logs the address, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static partial class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
        public static float dpi { get { return 160f; } }
        public static int sleepTimeout { get; set; }
        public static bool fullScreen { get; set; }
    }

    public static partial class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        /// <summary>
        /// Does nothing. Values live only in this process's memory and are lost when it ends, where
        /// Unity writes them to disk.
        /// </summary>
        public static void Save() { }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        // A layer name not seen before gets the next free number, as if the project had defined it.
        public static int NameToLayer(string layerName)
        {
            // Unity gives -1 for a name the project does not define, where this adds the name and
            // returns its new number.
            lock (names)
            {
                int i = names.IndexOf(layerName);
                if (i < 0) { names.Add(layerName); i = names.Count - 1; }
                return i;
            }
        }
        public static string LayerToName(int layer) { lock (names) return layer >= 0 && layer < names.Count ? names[layer] : ""; }
    }

    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type type) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)] public sealed class SerializableAttribute : Attribute { }
}
