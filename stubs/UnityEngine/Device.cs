// Unity stand-in: the device side (Screen, QualitySettings, SystemInfo, CrashReport, the Android Java bridge, audio, ColorUtility).
// The device is not rebuilt: Java calls are logged with their arguments and return default values; sounds are logged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }


    public static partial class Screen
    {
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static partial class QualitySettings
    {
        static int s_Level = 2;
        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);
        /// <summary>
        /// The index is stored as given and applyExpensiveChanges is ignored; Unity applies that
        /// quality level's settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => s_Level = index;
    }

    public static partial class SystemInfo
    {
        // A random id kept in the persistent data folder: stable for one device (one folder), different between devices.
        public static string deviceUniqueIdentifier
        {
            get
            {
                var file = Path.Combine(Application.persistentDataPath, "DeviceId.txt");
                lock (typeof(SystemInfo))
                {
                    if (File.Exists(file)) return File.ReadAllText(file).Trim();
                    var id = Guid.NewGuid().ToString("N");
                    File.WriteAllText(file, id);
                    return id;
                }
            }
        }
    }

    public sealed partial class CrashReport
    {
        /// <summary>
        /// Always empty here; Unity returns the crash reports it has recorded.
        /// </summary>
        public static CrashReport[] reports => new CrashReport[0];
        public string text { get; private set; }
    }

    public partial class AndroidJavaObject : IDisposable
    {
        internal readonly string m_Name;
        internal AndroidJavaObject(string name, object[] args, string how)
        {
            if (Application.platform != RuntimePlatform.Android)
                throw new Exception("AndroidJavaObject: there is no Java VM on " + Application.platform + " (" + name + ")");
            m_Name = name;
            if (how != null) Log(how, name, args);
        }
        AndroidJavaObject(string name) { m_Name = name; }

        protected static void Log(string what, string member, object[] args) =>
            Debug.Log("AndroidJavaObject " + what + " " + member + "(" + string.Join(", ", (args ?? new object[0]).Select(Format)) + ")");

        static string Format(object a) =>
            a == null ? "null" : a is string s ? "\"" + s + "\"" : a is Array arr ? "[" + string.Join(", ", arr.Cast<object>().Select(Format)) + "]"
            : a is AndroidJavaObject j ? j.m_Name : Convert.ToString(a, CultureInfo.InvariantCulture);

        /// <summary>
        /// A Java object result is only a placeholder named after its path, e.g. member "b" on "a"
        /// gives "a.b", and it skips the platform check; other results are default values rather
        /// than what Java returns.
        /// </summary>
        T Result<T>(string member) => typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)) ? (T)(object)new AndroidJavaObject(m_Name + "." + member) : default(T);

        public void Call(string methodName, params object[] args) => Log(m_Name + ".Call", methodName, args);
        public T Call<T>(string methodName, params object[] args) { Log(m_Name + ".Call", methodName, args); return Result<T>(methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { Log(m_Name + ".CallStatic", methodName, args); return Result<T>(methodName); }
        public T GetStatic<T>(string fieldName) { Log(m_Name + ".GetStatic", fieldName, null); return Result<T>(fieldName); }
        /// <summary>
        /// Empty here; in Unity, Dispose releases the underlying Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, null, null) { Log("class", className, null); }
    }

    public sealed partial class AudioClip : Object
    {
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        /// <summary>
        /// Never set, so it stays false; Unity reports whether a clip is playing.
        /// </summary>
        public bool isPlaying { get; private set; }
        public void PlayOneShot(AudioClip c) { if (c != null) Debug.Log("AudioSource.PlayOneShot: " + c.name); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) =>
            Debug.Log("AudioSource.PlayClipAtPoint: " + (clip != null ? clip.name : "null") + " " + position + " volume " + volume.ToString(CultureInfo.InvariantCulture));
    }

    public static partial class ColorUtility
    {
        static readonly Dictionary<string, Color32> s_Names = new Dictionary<string, Color32>(StringComparer.OrdinalIgnoreCase)
        {
            { "red", new Color32(255, 0, 0, 255) }, { "cyan", new Color32(0, 255, 255, 255) }, { "blue", new Color32(0, 0, 255, 255) },
            { "darkblue", new Color32(0, 0, 160, 255) }, { "lightblue", new Color32(173, 216, 230, 255) }, { "purple", new Color32(128, 0, 128, 255) },
            { "yellow", new Color32(255, 255, 0, 255) }, { "lime", new Color32(0, 255, 0, 255) }, { "fuchsia", new Color32(255, 0, 255, 255) },
            { "white", new Color32(255, 255, 255, 255) }, { "silver", new Color32(192, 192, 192, 255) }, { "grey", new Color32(128, 128, 128, 255) },
            { "black", new Color32(0, 0, 0, 255) }, { "orange", new Color32(255, 165, 0, 255) }, { "brown", new Color32(165, 42, 42, 255) },
            { "maroon", new Color32(128, 0, 0, 255) }, { "green", new Color32(0, 128, 0, 255) }, { "olive", new Color32(128, 128, 0, 255) },
            { "navy", new Color32(0, 0, 128, 255) }, { "teal", new Color32(0, 128, 128, 255) }, { "aqua", new Color32(0, 255, 255, 255) },
            { "magenta", new Color32(255, 0, 255, 255) },
        };

        public static string ToHtmlStringRGB(Color color)
        {
            Color32 c = color;
            return c.r.ToString("X2") + c.g.ToString("X2") + c.b.ToString("X2");
        }
    }
}
