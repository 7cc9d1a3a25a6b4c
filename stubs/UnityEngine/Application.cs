// Unity stand-in: Debug, Time, Application (settings from the environment, see README), device and screen settings.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17
    }

    public enum NetworkReachability { ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static partial class Debug
    {
        static readonly object s_Lock = new object();

        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogAssertion(object message) => Write(LogType.Assert, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception, exception?.StackTrace);

        static void Write(LogType type, object message, string stackTrace = "")
        {
            string text = message is Exception e ? e.GetType().FullName + ": " + e.Message : message?.ToString() ?? "Null";
            lock (s_Lock)
            {
                Console.Out.WriteLine(text);
                if (type == LogType.Exception && stackTrace != null) Console.Out.WriteLine(stackTrace);
                Console.Out.Flush();
            }
            Application.RaiseLog(text, stackTrace ?? "", type);
        }
    }

    public static partial class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float step)
        {
            frameCount++;
            unscaledDeltaTime = step;
            unscaledTime += step;
            // Grows by the step it is given, not by the wall clock as in Unity, so it stays in
            // step with unscaledTime.
            realtimeSinceStartup += step;
            deltaTime = step * timeScale;
            time += deltaTime;
        }

        internal static void ResetState()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        internal static bool s_Quit;
        static string s_PersistentDataPath, s_DataPath;
        static RuntimePlatform s_Platform = RuntimePlatform.LinuxPlayer;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
            // Both events fire on whatever thread logged; in Unity logMessageReceived fires only
            // on the main thread.
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        internal static void ResetState()
        {
            s_Quit = false;
            // Unity picks a fixed per-platform folder; here an environment variable, or else a
            // PersistentData folder under the working directory, is used and created.
            s_PersistentDataPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
            if (string.IsNullOrEmpty(s_PersistentDataPath)) s_PersistentDataPath = Path.Combine(Directory.GetCurrentDirectory(), "PersistentData");
            s_PersistentDataPath = Path.GetFullPath(s_PersistentDataPath).Replace('\\', '/');
            Directory.CreateDirectory(s_PersistentDataPath);
            var p = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
            s_Platform = !string.IsNullOrEmpty(p) && Enum.TryParse(p, out RuntimePlatform rp) ? rp : RuntimePlatform.LinuxPlayer;
            s_DataPath = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
            if (string.IsNullOrEmpty(s_DataPath)) s_DataPath = FindAssets(Directory.GetCurrentDirectory()) ?? FindAssets(AppContext.BaseDirectory) ?? Path.Combine(Directory.GetCurrentDirectory(), "Assets");
            s_DataPath = Path.GetFullPath(s_DataPath).Replace('\\', '/').TrimEnd('/');
        }

        static string FindAssets(string dir)
        {
            for (var d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                var a = Path.Combine(d.FullName, "Assets");
                if (Directory.Exists(a)) return a;
            }
            return null;
        }

        static void EnsureState() { if (s_PersistentDataPath == null) ResetState(); }

        public static string persistentDataPath { get { EnsureState(); return s_PersistentDataPath; } }
        public static string dataPath { get { EnsureState(); return s_DataPath; } }
        public static string streamingAssetsPath => dataPath + "/StreamingAssets";
        public static RuntimePlatform platform { get { EnsureState(); return s_Platform; } }
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// Only logs the URL, while Unity hands it to the system browser or handler.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);

        public static void Quit() => Quit(0);
        public static void Quit(int exitCode)
        {
            // The process keeps running and a second call does nothing until ResetState, whereas a
            // Unity player exits.
            if (s_Quit) return;
            s_Quit = true;
            Player.BroadcastQuit();
            quitting?.Invoke();
        }

    }


    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed partial class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeLoadType loadType { get; }
        public RuntimeInitializeOnLoadMethodAttribute() : this(RuntimeInitializeLoadType.AfterSceneLoad) { }
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }
    }

    public enum RuntimeInitializeLoadType { AfterSceneLoad = 0, BeforeSceneLoad = 1, AfterAssembliesLoaded = 2, BeforeSplashScreen = 3, SubsystemRegistration = 4 }

    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public partial class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class RequireComponent : Attribute
    {
        internal Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteAlways : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class CreateAssetMenuAttribute : Attribute { public string menuName { get; set; } public string fileName { get; set; } }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public partial class FormerlySerializedAsAttribute : Attribute { public FormerlySerializedAsAttribute(string oldName) { } }
}
