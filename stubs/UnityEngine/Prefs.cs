// Unity stand-in: PlayerPrefs, kept in the file PlayerPrefs.txt under Application.persistentDataPath (written on every change).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, object> s_Values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        internal static void Reload()
        {
            lock (s_Lock)
            {
                s_Values = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return;
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var p = line.Split('|');
                    if (p.Length != 3) continue;
                    var key = Decode(p[1]);
                    switch (p[0])
                    {
                        case "i": s_Values[key] = int.Parse(p[2], CultureInfo.InvariantCulture); break;
                        case "f": s_Values[key] = float.Parse(p[2], CultureInfo.InvariantCulture); break;
                        case "s": s_Values[key] = Decode(p[2]); break;
                    }
                }
            }
        }

        static string Encode(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));
        static string Decode(string s) => Encoding.UTF8.GetString(Convert.FromBase64String(s));

        static Dictionary<string, object> Values { get { if (s_Values == null) Reload(); return s_Values; } }

        static void Set(string key, object value)
        {
            // Each Set writes the whole file at once through Save, unlike Unity, which keeps
            // changes in memory until Save is called or the application quits.
            lock (s_Lock) { Values[key] = value; Save(); }
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (s_Lock) return Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        }

        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");
        public static int GetInt(string key) => Get(key, 0);
        public static float GetFloat(string key) => Get(key, 0f);
        public static string GetString(string key) => Get(key, "");
        public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
        /// <summary>
        /// Removing a key that exists also rewrites the file straight away. In Unity the deletion
        /// reaches disk only on Save or quit.
        /// </summary>
        public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Save(); } }

        public static void Save()
        {
            lock (s_Lock)
            {
                var sb = new StringBuilder();
                foreach (var kv in Values)
                {
                    string k = Encode(kv.Key);
                    switch (kv.Value)
                    {
                        case int i: sb.Append("i|").Append(k).Append('|').Append(i.ToString(CultureInfo.InvariantCulture)); break;
                        case float f: sb.Append("f|").Append(k).Append('|').Append(f.ToString("R", CultureInfo.InvariantCulture)); break;
                        case string s: sb.Append("s|").Append(k).Append('|').Append(Encode(s)); break;
                    }
                    sb.Append('\n');
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, sb.ToString());
            }
        }
    }
}
