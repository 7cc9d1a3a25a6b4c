// Unity stand-in: TextAsset, Resources (reads Application.dataPath/Resources: ScriptableObjects from <path>.asset stored as JSON,
// TextAssets from .txt/.json/.bytes/.lua.txt, textures, sprites and audio clips), and JsonUtility with Unity's field rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); name = ""; }
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; name = ""; }
        public string text => Encoding.UTF8.GetString(m_Bytes);
        public override string ToString() => text;
    }

    public static partial class Resources
    {
        static readonly Dictionary<(string, Type), Object> s_Cache = new Dictionary<(string, Type), Object>();
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));

        public static Object Load(string path, Type systemTypeInstance)
        {
            lock (s_Cache)
            {
                if (s_Cache.TryGetValue((path, systemTypeInstance), out var cached) && cached != null) return cached;
                var o = LoadFile(Path.Combine(Application.dataPath, "Resources", path), systemTypeInstance);
                if (o != null) s_Cache[(path, systemTypeInstance)] = o;
                return o;
            }
        }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest { m_Asset = Load(path, type) };
            // The asset is loaded at once, on the calling thread, before the request is returned.
            // Only the completion event is deferred to the main thread, whereas Unity loads in the
            // background over later frames.
            Player.PostToMainThread(r.InvokeCompletionEvent);
            return r;
        }


        static readonly string[] s_TextExt = { ".txt", ".json", ".bytes", ".lua.txt", ".xml", ".csv", ".lua" };
        static readonly string[] s_ImageExt = { ".png", ".jpg", ".jpeg" };
        static readonly string[] s_AudioExt = { ".mp3", ".wav", ".ogg" };

        // Loads the asset at `basePath` + a known extension as `type` (Object: whatever the file is). Null when there is none.
        internal static Object LoadFile(string basePath, Type type)
        {
            string name = Path.GetFileName(basePath);
            if ((typeof(ScriptableObject).IsAssignableFrom(type) || type == typeof(Object)) && File.Exists(basePath + ".asset"))
            {
                if (type.IsAbstract) return null;
                var so = (ScriptableObject)Activator.CreateInstance(type, true);
                so.name = name;
                JsonUtility.FromJsonOverwrite(File.ReadAllText(basePath + ".asset"), so);
                Player.CallMessage(so, "Awake");
                Player.CallMessage(so, "OnEnable");
                return so;
            }
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (var ext in s_TextExt)
                    if (File.Exists(basePath + ext)) return new TextAsset(File.ReadAllBytes(basePath + ext)) { name = name };
            foreach (var ext in s_ImageExt)
            {
                if (!File.Exists(basePath + ext)) continue;
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(File.ReadAllBytes(basePath + ext));
                // Any image file becomes a Sprite covering the whole texture, with a centered
                // pivot and 100 pixels per unit. Unity returns a Sprite only for textures imported
                // as sprites, and uses their import settings.
                if (type == typeof(Sprite)) return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                if (type.IsAssignableFrom(typeof(Texture2D))) return tex;
            }
            if (type.IsAssignableFrom(typeof(AudioClip)))
                foreach (var ext in s_AudioExt)
                    if (File.Exists(basePath + ext)) return new AudioClip { name = name };
            return null;
        }
    }

    public static partial class JsonUtility
    {
        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            var sb = new StringBuilder();
            WriteObject(sb, obj, prettyPrint, 0);
            return sb.ToString();
        }

        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        public static object FromJson(string json, Type type)
        {
            if (string.IsNullOrEmpty(json)) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (typeof(Object).IsAssignableFrom(type))
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            var obj = Activator.CreateInstance(type, true);
            FromJsonOverwrite(json, obj);
            return obj;
        }

        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (string.IsNullOrEmpty(json)) return;
            if (objectToOverwrite == null) throw new ArgumentNullException(nameof(objectToOverwrite));
            JsonDocument doc;
            try { doc = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip }); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message); }
            using (doc)
            {
                if (doc.RootElement.ValueKind != JsonValueKind.Object) throw new ArgumentException("JSON must represent an object type.");
                ReadFields(doc.RootElement, objectToOverwrite);
            }
        }

        // ---------- which fields ----------

        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] Fields(Type type)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out var f)) return f;
                var chain = new List<Type>();
                for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(ScriptableObject)
                     && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(ValueType); t = t.BaseType)
                    chain.Insert(0, t);
                f = chain.SelectMany(t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    .Where(x => !x.IsDefined(typeof(NonSerializedAttribute), false) && !x.IsInitOnly && (x.IsPublic || x.IsDefined(typeof(SerializeField), true)) && IsSerializable(x.FieldType, true))
                    .ToArray();
                s_Fields[type] = f;
                return f;
            }
        }

        static bool IsSerializable(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return allowCollection && t.GetArrayRank() == 1 && IsSerializable(t.GetElementType(), false);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return allowCollection && IsSerializable(t.GetGenericArguments()[0], false);
            if (t.Namespace == "UnityEngine" && t.IsValueType) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t == typeof(decimal)) return false;
            return t.IsDefined(typeof(SerializableAttribute), false) && (t.IsValueType || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null);
        }

        // ---------- reading ----------

        static void ReadFields(JsonElement e, object target)
        {
            foreach (var f in Fields(target.GetType()))
            {
                if (!e.TryGetProperty(f.Name, out var v)) continue;
                if (TryRead(v, f.FieldType, f.GetValue(target), out var value)) f.SetValue(target, value);
            }
        }

        static bool TryRead(JsonElement v, Type t, object existing, out object value)
        {
            value = null;
            try
            {
                if (t == typeof(string))
                {
                    if (v.ValueKind == JsonValueKind.String) value = v.GetString();
                    else if (v.ValueKind == JsonValueKind.Number || v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) value = v.GetRawText();
                    else return false;
                    return true;
                }
                if (t == typeof(bool))
                {
                    if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) value = v.GetBoolean();
                    else if (v.ValueKind == JsonValueKind.Number) value = v.GetDouble() != 0;
                    else return false;
                    return true;
                }
                if (t.IsEnum)
                {
                    if (v.ValueKind == JsonValueKind.Number) value = Enum.ToObject(t, v.GetInt64());
                    else if (v.ValueKind == JsonValueKind.String) value = Enum.Parse(t, v.GetString(), true);
                    else return false;
                    return true;
                }
                if (t.IsPrimitive)
                {
                    string raw = v.ValueKind == JsonValueKind.Number ? v.GetRawText() : v.ValueKind == JsonValueKind.String ? v.GetString() : null;
                    if (raw == null) return false;
                    if (t == typeof(char)) { value = raw.Length > 0 ? raw[0] : '\0'; return true; }
                    if (t == typeof(float) || t == typeof(double)) value = Convert.ChangeType(double.Parse(raw, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                    else value = Convert.ChangeType(decimal.Parse(raw, NumberStyles.Float, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                    return true;
                }
                if (typeof(Object).IsAssignableFrom(t))
                {
                    // A reference given as a string is a Resources path (the stand-in's asset reference).
                    if (v.ValueKind == JsonValueKind.String) { value = string.IsNullOrEmpty(v.GetString()) ? null : Resources.Load(v.GetString(), t); return true; }
                    return false;
                }
                if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    if (v.ValueKind != JsonValueKind.Array) return false;
                    var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                    var list = new List<object>();
                    foreach (var item in v.EnumerateArray())
                        list.Add(TryRead(item, et, null, out var iv) ? iv : (et.IsValueType ? Activator.CreateInstance(et) : null));
                    if (t.IsArray)
                    {
                        var arr = Array.CreateInstance(et, list.Count);
                        for (int i = 0; i < list.Count; i++) arr.SetValue(list[i], i);
                        value = arr;
                    }
                    else
                    {
                        var l = (IList)Activator.CreateInstance(t);
                        foreach (var o in list) l.Add(o);
                        value = l;
                    }
                    return true;
                }
                if (v.ValueKind != JsonValueKind.Object) return false;
                var obj = existing ?? Activator.CreateInstance(t, true);
                ReadFields(v, obj);
                value = obj;
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidOperationException || ex is ArgumentException)
            {
                return false;
            }
        }

        // ---------- writing ----------

        static void WriteObject(StringBuilder sb, object obj, bool pretty, int depth)
        {
            var fields = Fields(obj.GetType());
            sb.Append('{');
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0) sb.Append(',');
                NewLine(sb, pretty, depth + 1);
                WriteString(sb, fields[i].Name);
                sb.Append(pretty ? ": " : ":");
                WriteValue(sb, fields[i].GetValue(obj), fields[i].FieldType, pretty, depth + 1);
            }
            if (fields.Length > 0) NewLine(sb, pretty, depth);
            sb.Append('}');
        }

        static void NewLine(StringBuilder sb, bool pretty, int depth)
        {
            if (pretty) sb.Append('\n').Append(' ', depth * 4);
        }

        static void WriteValue(StringBuilder sb, object v, Type t, bool pretty, int depth)
        {
            if (t == typeof(string)) { WriteString(sb, (string)v ?? ""); return; }
            if (t == typeof(bool)) { sb.Append((bool)v ? "true" : "false"); return; }
            if (t.IsEnum) { sb.Append(Convert.ToInt64(v).ToString(CultureInfo.InvariantCulture)); return; }
            if (t == typeof(float)) { sb.Append(((float)v).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (t == typeof(double)) { sb.Append(((double)v).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (t == typeof(char)) { WriteString(sb, v.ToString()); return; }
            if (t.IsPrimitive) { sb.Append(Convert.ToString(v, CultureInfo.InvariantCulture)); return; }
            if (typeof(Object).IsAssignableFrom(t))
            {
                sb.Append("{\"instanceID\":").Append(v is Object o && o ? o.GetInstanceID() : 0).Append('}');
                return;
            }
            if (v is IList list && (t.IsArray || t.IsGenericType))
            {
                var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                sb.Append('[');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    NewLine(sb, pretty, depth + 1);
                    WriteValue(sb, list[i], et, pretty, depth + 1);
                }
                if (list.Count > 0) NewLine(sb, pretty, depth);
                sb.Append(']');
                return;
            }
            if (v == null)
            {
                if (t.IsArray || t.IsGenericType) { sb.Append("[]"); return; }
                v = Activator.CreateInstance(t, true);
            }
            WriteObject(sb, v, pretty, depth);
        }

        static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
