// iTween stand-in (own code, written from the calls of src/XLua/CSObjectWrap/iTweenWrap.cs; not the real library): a tween is an
// iTween component on its target, driven by the player's frames, reading its settings from an argument Hashtable (iTween.Hash).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// The members are in a different order from iTween's, where linear and spring come right after
    /// easeInOutCirc. A numeric easetype therefore picks a different curve here than in iTween: for
    /// example, 21 is easeInBounce here but linear there. Ease also depends on this order, since it
    /// splits each value into a curve (value / 3) and a kind (value % 3).
    /// </summary>
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic, linear, spring, punch
    }

    public enum LoopType { none, loop, pingPong }

    // the argument tables of the running tweens (each with its "id" and "target")
    public static List<Hashtable> tweens = new List<Hashtable>();

    public string id, type, method, _name;
    public EaseType easeType;
    public float time, delay;
    public LoopType loopType;
    public bool isRunning, isPaused;

    const int FadeDepth = 999999;
    static GameObject cameraFade;
    static readonly System.Random random = new System.Random();

    GameObject go;
    Hashtable args;
    string prop;        // what a frame writes: position, scale, rotation, color, audio, value (stab: nothing)
    float[] from, to;   // start and end values; shake and punch: the base value and the amount
    float[] current;    // value tweens: the value handed to onupdate
    Vector3[] path;
    Type valueType;
    float waited, runTime;
    bool began, stopped, reverse;

    // ---------- arguments ----------

    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("iTween.Hash: 参数个数必须成对");
            return null;
        }
        for (int i = 0; i < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    static Hashtable Lower(Hashtable args)
    {
        var h = new Hashtable();
        if (args != null) foreach (DictionaryEntry e in args) h[e.Key.ToString().ToLowerInvariant()] = e.Value;
        return h;
    }

    float Num(string key, float def) => args[key] is IConvertible c && !(args[key] is string) ? Convert.ToSingle(c, CultureInfo.InvariantCulture) : def;
    bool Bool(string key, bool def) => args[key] is bool b ? b : def;

    T EnumArg<T>(string key, T def) where T : struct, Enum
    {
        object v = args[key];
        if (v is T e) return e;
        if (v is string s) return System.Enum.TryParse(s, true, out e) ? e : def;
        return v is IConvertible ? (T)System.Enum.ToObject(typeof(T), Convert.ToInt32(v)) : def;
    }

    // a Vector3 argument (a Transform gives its position, or its scale/rotation for those keys), then single x/y/z
    Vector3 Vec(string key, Vector3 def, bool xyz = true)
    {
        object o = args[key];
        Vector3 v = o is Vector3 v3 ? v3 : o is Vector2 v2 ? (Vector3)v2 : def;
        if (o is Transform t) v = key == "scale" ? t.localScale : key == "rotation" ? t.eulerAngles : t.position;
        if (xyz) v = new Vector3(Num("x", v.x), Num("y", v.y), Num("z", v.z));
        return v;
    }

    static float[] Arr(object o)
    {
        switch (o)
        {
            case Vector3 v: return new[] { v.x, v.y, v.z };
            case Vector2 v: return new[] { v.x, v.y };
            case Color c: return new[] { c.r, c.g, c.b, c.a };
            case Rect r: return new[] { r.x, r.y, r.width, r.height };
            default: return new[] { Convert.ToSingle(o, CultureInfo.InvariantCulture) };
        }
    }

    object Value(float[] v)
    {
        if (valueType == typeof(Vector3)) return new Vector3(v[0], v[1], v[2]);
        if (valueType == typeof(Vector2)) return new Vector2(v[0], v[1]);
        if (valueType == typeof(Color)) return new Color(v[0], v[1], v[2], v[3]);
        if (valueType == typeof(Rect)) return new Rect(v[0], v[1], v[2], v[3]);
        return v[0];
    }

    static Vector3 V3(float[] v) => new Vector3(v[0], v[1], v[2]);

    // ---------- launching ----------

    static void Launch(GameObject target, Hashtable args, string type, string method)
    {
        if (target == null) return;
        var h = Lower(args);
        h["type"] = type;
        h["method"] = method;
        // No conflict check runs here. iTween stops an older tween of the same type on the same
        // object when a new one starts, but here both keep writing the same property every frame.
        target.AddComponent<iTween>().Setup(h);
    }

    static string Prop(string type, string method) =>
        type == "move" ? "position" : type == "scale" ? "scale" : type == "rotate" || type == "look" ? "rotation" :
        type == "color" || type == "fade" ? "color" : type == "audio" || type == "value" ? type : type == "stab" ? null : method;

    void Setup(Hashtable h)
    {
        go = gameObject;
        args = h;
        type = (string)h["type"];
        method = (string)h["method"];
        prop = Prop(type, method);
        id = Guid.NewGuid().ToString("N");
        h["id"] = id;
        h["target"] = go;
        _name = h["name"] as string;
        time = Num("time", type == "stab" ? 0f : 1f);
        delay = Num("delay", 0f);
        easeType = EnumArg("easetype", EaseType.easeOutExpo);
        loopType = EnumArg("looptype", LoopType.none);
        tweens.Insert(0, h);
    }

    /// <summary>
    /// Every tween advances in Update here. The physics argument is never read, so nothing moves
    /// through a Rigidbody in FixedUpdate as it does in iTween.
    /// </summary>
    void Update()
    {
        if (stopped || isPaused) return;
        float dt = Bool("ignoretimescale", false) ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!began)
        {
            if ((waited += dt) < delay) return;
            began = isRunning = true;
            if (!Begin())
            {
                Dispose();
                return;
            }
            Call("onstart", args["onstartparams"]);
            if (stopped) return;
        }
        runTime += dt;
        float p = time <= 0f ? 1f : Mathf.Clamp01(runTime / time);
        if (from != null || path != null) Write(Frame(p));
        Call("onupdate", prop == "value" ? Value(current) : args["onupdateparams"]);
        if (p < 1f || stopped) return;
        Call("oncomplete", args["oncompleteparams"]);
        if (stopped) return;
        if (loopType == LoopType.none)
        {
            Dispose();
            return;
        }
        runTime = 0f;
        if (loopType == LoopType.pingPong) reverse = !reverse;
    }

    // takes the start and end values when the delay has passed; false when the target has nothing this tween can change
    bool Begin()
    {
        if (type == "stab")
        {
            var s = Audio() ?? go.AddComponent<AudioSource>();
            s.volume = Num("volume", s.volume);
            s.pitch = Num("pitch", s.pitch);
            s.PlayOneShot(args["audioclip"] as AudioClip ?? s.clip);
            return true;
        }
        if (type == "value")
        {
            valueType = args["from"] is IConvertible ? typeof(float) : args["from"].GetType();
            from = Arr(args["from"]);
            to = Arr(args["to"]);
            current = from;
        }
        else
        {
            from = Read();
            if (from == null) return false;
            if (type == "shake" || type == "punch")
            {
                to = Arr(Vec("amount", Vector3.zero));
                return true;
            }
            // The orienttopath, looktarget and lookahead arguments are not read. A path move
            // therefore leaves the rotation unchanged, while iTween turns the object along the
            // path or toward the look target.
            if (type == "move" && args["path"] != null)
            {
                path = args["path"] is Transform[] ts ? Points(ts) : (Vector3[])args["path"];
                if (Bool("movetopath", true)) path = new[] { V3(from) }.Concat(path).ToArray();
                from = null;
            }
            else to = Target(from);
        }
        if (method == "from")
        {
            (from, to) = (to, from);
            Write(from);
        }
        if (args.Contains("speed"))
        {
            float d = path != null ? PathLength(path) : Mathf.Sqrt(from.Zip(to, (a, b) => (b - a) * (b - a)).Sum());
            time = d / Mathf.Max(Num("speed", 1f), 1e-5f);
        }
        return true;
    }

    // the value a "to" of this type ends at, from the current one
    float[] Target(float[] cur)
    {
        float[] v = (float[])cur.Clone();
        switch (type)
        {
            case "move":
            case "scale":
            case "rotate":
                bool abs = method == "to" || method == "from";
                Vector3 a = Vec(abs ? prop : "amount", abs ? V3(cur) : type == "scale" && method == "by" ? Vector3.one : Vector3.zero);
                for (int i = 0; i < 3; i++)
                    v[i] = abs ? a[i] : type == "scale" && method == "by" ? cur[i] * a[i] : cur[i] + (type == "rotate" && method == "by" ? a[i] * 360f : a[i]);
                if (type == "rotate" && abs) Shortest(cur, v);
                break;
            case "look":
                Vector3 dir = Vec("looktarget", go.transform.position, false) - go.transform.position;
                if (dir.sqrMagnitude > 0f)
                {
                    v[0] = -Mathf.Asin(dir.y / dir.magnitude) * Mathf.Rad2Deg;
                    v[1] = Mathf.Atan2(dir.x, dir.z) * Mathf.Rad2Deg;
                    v[2] = 0f;
                }
                Shortest(cur, v);
                break;
            case "color":
                Color c = args["color"] is Color cc ? cc : new Color(cur[0], cur[1], cur[2], cur[3]);
                v = new[] { Num("r", c.r), Num("g", c.g), Num("b", c.b), Num("a", c.a) };
                break;
            case "fade":
                v[3] = Num("alpha", Num("amount", 0f));
                break;
            case "audio":
                v = new[] { Num("volume", cur[0]), Num("pitch", cur[1]) };
                break;
        }
        return v;
    }

    static void Shortest(float[] cur, float[] v)
    {
        for (int i = 0; i < 3; i++) v[i] = cur[i] + Mathf.DeltaAngle(cur[i], v[i]);
    }

    float[] Frame(float p)
    {
        var v = new float[path != null ? 3 : from.Length];
        if (type == "shake")
            for (int i = 0; i < v.Length; i++) v[i] = from[i] + (p < 1f ? to[i] * (1f - p) * (float)(random.NextDouble() * 2 - 1) : 0f);
        else if (type == "punch")
            for (int i = 0; i < v.Length; i++) v[i] = from[i] + to[i] * Punch(p);
        else
        {
            float e = Ease(easeType, reverse ? 1f - p : p);
            if (path != null) return Arr(PointOnPath(path, e));
            for (int i = 0; i < v.Length; i++) v[i] = from[i] + (to[i] - from[i]) * e;
        }
        return v;
    }

    // ---------- per-type read and write ----------

    AudioSource Audio() => args["audiosource"] as AudioSource ?? go.GetComponent<AudioSource>();

    /// <summary>
    /// Only uGUI Graphic and GUITexture components are found. A Renderer's material, a GUIText or a
    /// Light, which iTween also colours, leaves Read with nothing, so Begin returns false and the
    /// tween is dropped without running.
    /// </summary>
    IEnumerable<Component> Colored()
    {
        bool children = Bool("includechildren", true);
        var g = children ? go.GetComponentsInChildren<Graphic>(true) : go.GetComponents<Graphic>();
        var t = children ? go.GetComponentsInChildren<GUITexture>(true) : go.GetComponents<GUITexture>();
        return g.Cast<Component>().Concat(t);
    }

    static Color GetColor(Component c) => c is Graphic g ? g.color : ((GUITexture)c).color;

    float[] Read()
    {
        Transform t = go.transform;
        bool local = Bool("islocal", false);
        switch (prop)
        {
            case "position": return Arr(local ? t.localPosition : t.position);
            case "scale": return Arr(t.localScale);
            case "rotation": return Arr(local ? t.localEulerAngles : t.eulerAngles);
            case "color": var c = Colored().FirstOrDefault(); return c == null ? null : Arr(GetColor(c));
            case "audio": var s = Audio(); return s == null ? null : new[] { s.volume, s.pitch };
        }
        return null;
    }

    void Write(float[] v)
    {
        Transform t = go.transform;
        bool local = Bool("islocal", false);
        switch (prop)
        {
            case "position": if (local) t.localPosition = V3(v); else t.position = V3(v); break;
            case "scale": t.localScale = V3(v); break;
            case "rotation": if (local) t.localEulerAngles = V3(v); else t.eulerAngles = V3(v); break;
            case "audio": var s = Audio(); s.volume = v[0]; s.pitch = v[1]; break;
            case "value": current = v; break;
            case "color":
                foreach (var c in Colored())
                {
                    Color old = GetColor(c), col = type == "fade" ? new Color(old.r, old.g, old.b, v[3]) : new Color(v[0], v[1], v[2], v[3]);
                    if (c is Graphic g) g.color = col;
                    else ((GUITexture)c).color = col;
                }
                break;
        }
    }

    // onstart/onupdate/oncomplete: a method name sent to the callback target's components, a delegate, or a Lua function
    void Call(string key, object param)
    {
        object cb = args[key];
        if (cb == null) return;
        // SendMessage is called without options, so Unity logs an error when no component has the
        // named method. iTween sends its callbacks with SendMessageOptions.DontRequireReceiver,
        // which stays silent.
        if (cb is string name) (args[key + "target"] as GameObject ?? go).SendMessage(name, param);
        else if (cb is Delegate d) d.DynamicInvoke(d.Method.GetParameters().Length == 0 ? null : new[] { param });
        else cb.GetType().GetMethod("Call", new[] { typeof(object[]) })?.Invoke(cb, new object[] { new[] { param } });
    }

    void Dispose()
    {
        if (stopped) return;
        stopped = true;
        isRunning = false;
        tweens.Remove(args);
        Destroy(this);
    }

    void OnDestroy()
    {
        stopped = true;
        isRunning = false;
        tweens.Remove(args);
    }

    // ---------- easing ----------

    static float Ease(EaseType e, float t)
    {
        if (e == EaseType.linear) return t;
        if (e == EaseType.spring) return 1f - Mathf.Cos(t * Mathf.PI * 4.5f) * Mathf.Exp(-6f * t);
        if (e == EaseType.punch) return Punch(t);
        int curve = (int)e / 3, kind = (int)e % 3;
        if (kind == 0) return In(curve, t);
        if (kind == 1) return 1f - In(curve, 1f - t);
        return t < 0.5f ? In(curve, 2f * t) / 2f : 1f - In(curve, 2f - 2f * t) / 2f;
    }

    static float In(int curve, float t)
    {
        switch (curve)
        {
            case 0: return t * t;
            case 1: return t * t * t;
            case 2: return t * t * t * t;
            case 3: return t * t * t * t * t;
            case 4: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
            case 5: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
            case 6: return 1f - Mathf.Sqrt(Mathf.Max(0f, 1f - t * t));
            case 7: return 1f - BounceOut(1f - t);
            case 8: return t * t * (2.70158f * t - 1.70158f);
            default: return t <= 0f || t >= 1f ? t : -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * 2f * Mathf.PI / 0.3f);
        }
    }

    static float BounceOut(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }

    static float Punch(float t) => Mathf.Sin(t * Mathf.PI * 4f) * (1f - t);

    // ---------- tween entries ----------

    public static void Init(GameObject target) => MoveBy(target, Vector3.zero, 0f);

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, "move", "to");
    public static void MoveTo(GameObject target, Vector3 position, float time) => MoveTo(target, Hash("position", position, "time", time));
    public static void MoveFrom(GameObject target, Hashtable args) => Launch(target, args, "move", "from");
    public static void MoveFrom(GameObject target, Vector3 position, float time) => MoveFrom(target, Hash("position", position, "time", time));
    public static void MoveAdd(GameObject target, Hashtable args) => Launch(target, args, "move", "add");
    public static void MoveAdd(GameObject target, Vector3 amount, float time) => MoveAdd(target, Hash("amount", amount, "time", time));
    public static void MoveBy(GameObject target, Hashtable args) => Launch(target, args, "move", "by");
    public static void MoveBy(GameObject target, Vector3 amount, float time) => MoveBy(target, Hash("amount", amount, "time", time));

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale", "to");
    public static void ScaleTo(GameObject target, Vector3 scale, float time) => ScaleTo(target, Hash("scale", scale, "time", time));
    public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, "scale", "from");
    public static void ScaleFrom(GameObject target, Vector3 scale, float time) => ScaleFrom(target, Hash("scale", scale, "time", time));
    public static void ScaleAdd(GameObject target, Hashtable args) => Launch(target, args, "scale", "add");
    public static void ScaleAdd(GameObject target, Vector3 amount, float time) => ScaleAdd(target, Hash("amount", amount, "time", time));
    public static void ScaleBy(GameObject target, Hashtable args) => Launch(target, args, "scale", "by");
    public static void ScaleBy(GameObject target, Vector3 amount, float time) => ScaleBy(target, Hash("amount", amount, "time", time));

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate", "to");
    public static void RotateTo(GameObject target, Vector3 rotation, float time) => RotateTo(target, Hash("rotation", rotation, "time", time));
    public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, "rotate", "from");
    public static void RotateFrom(GameObject target, Vector3 rotation, float time) => RotateFrom(target, Hash("rotation", rotation, "time", time));
    public static void RotateAdd(GameObject target, Hashtable args) => Launch(target, args, "rotate", "add");
    public static void RotateAdd(GameObject target, Vector3 amount, float time) => RotateAdd(target, Hash("amount", amount, "time", time));
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, "rotate", "by");
    public static void RotateBy(GameObject target, Vector3 amount, float time) => RotateBy(target, Hash("amount", amount, "time", time));

    public static void LookTo(GameObject target, Hashtable args) => Launch(target, args, "look", "to");
    public static void LookTo(GameObject target, Vector3 looktarget, float time) => LookTo(target, Hash("looktarget", looktarget, "time", time));
    public static void LookFrom(GameObject target, Hashtable args) => Launch(target, args, "look", "from");
    public static void LookFrom(GameObject target, Vector3 looktarget, float time) => LookFrom(target, Hash("looktarget", looktarget, "time", time));

    public static void ColorTo(GameObject target, Hashtable args) => Launch(target, args, "color", "to");
    public static void ColorTo(GameObject target, Color color, float time) => ColorTo(target, Hash("color", color, "time", time));
    public static void ColorFrom(GameObject target, Hashtable args) => Launch(target, args, "color", "from");
    public static void ColorFrom(GameObject target, Color color, float time) => ColorFrom(target, Hash("color", color, "time", time));
    public static void FadeTo(GameObject target, Hashtable args) => Launch(target, args, "fade", "to");
    public static void FadeTo(GameObject target, float alpha, float time) => FadeTo(target, Hash("alpha", alpha, "time", time));
    public static void FadeFrom(GameObject target, Hashtable args) => Launch(target, args, "fade", "from");
    public static void FadeFrom(GameObject target, float alpha, float time) => FadeFrom(target, Hash("alpha", alpha, "time", time));

    public static void AudioTo(GameObject target, Hashtable args) => Launch(target, args, "audio", "to");
    public static void AudioTo(GameObject target, float volume, float pitch, float time) => AudioTo(target, Hash("volume", volume, "pitch", pitch, "time", time));
    public static void AudioFrom(GameObject target, Hashtable args) => Launch(target, args, "audio", "from");
    public static void AudioFrom(GameObject target, float volume, float pitch, float time) => AudioFrom(target, Hash("volume", volume, "pitch", pitch, "time", time));
    public static void Stab(GameObject target, Hashtable args) => Launch(target, args, "stab", "");
    public static void Stab(GameObject target, AudioClip audioclip, float delay) => Stab(target, Hash("audioclip", audioclip, "delay", delay));

    public static void ValueTo(GameObject gameObject, Hashtable args) => Launch(gameObject, args, "value", "");

    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, args, "shake", "position");
    public static void ShakePosition(GameObject target, Vector3 amount, float time) => ShakePosition(target, Hash("amount", amount, "time", time));
    public static void ShakeScale(GameObject target, Hashtable args) => Launch(target, args, "shake", "scale");
    public static void ShakeScale(GameObject target, Vector3 amount, float time) => ShakeScale(target, Hash("amount", amount, "time", time));
    public static void ShakeRotation(GameObject target, Hashtable args) => Launch(target, args, "shake", "rotation");
    public static void ShakeRotation(GameObject target, Vector3 amount, float time) => ShakeRotation(target, Hash("amount", amount, "time", time));
    public static void PunchPosition(GameObject target, Hashtable args) => Launch(target, args, "punch", "position");
    public static void PunchPosition(GameObject target, Vector3 amount, float time) => PunchPosition(target, Hash("amount", amount, "time", time));
    public static void PunchRotation(GameObject target, Hashtable args) => Launch(target, args, "punch", "rotation");
    public static void PunchRotation(GameObject target, Vector3 amount, float time) => PunchRotation(target, Hash("amount", amount, "time", time));
    public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, "punch", "scale");
    public static void PunchScale(GameObject target, Vector3 amount, float time) => PunchScale(target, Hash("amount", amount, "time", time));

    // ---------- camera fade (a GUITexture object over the screen; the renderer is not rebuilt) ----------

    public static GameObject CameraFadeAdd() => CameraFadeAdd(CameraTexture(Color.black));
    public static GameObject CameraFadeAdd(Texture2D texture) => CameraFadeAdd(texture, FadeDepth);

    /// <summary>
    /// When the fade object already exists, its texture and depth are replaced and the same object
    /// is returned. iTween returns null in that case and leaves the existing object untouched.
    /// </summary>
    public static GameObject CameraFadeAdd(Texture2D texture, int depth)
    {
        if (cameraFade == null)
        {
            cameraFade = new GameObject("iTween Camera Fade");
            cameraFade.AddComponent<GUITexture>().color = new Color(1f, 1f, 1f, 0f);
        }
        cameraFade.GetComponent<GUITexture>().texture = texture;
        CameraFadeDepth(depth);
        return cameraFade;
    }

    public static void CameraFadeDepth(int depth)
    {
        if (cameraFade != null) cameraFade.transform.position = new Vector3(0.5f, 0.5f, depth);
    }

    public static void CameraFadeDestroy()
    {
        if (cameraFade != null) Destroy(cameraFade);
        cameraFade = null;
    }

    public static void CameraFadeSwap(Texture2D texture)
    {
        if (cameraFade != null) cameraFade.GetComponent<GUITexture>().texture = texture;
    }

    public static void CameraFadeTo(Hashtable args) => Launch(cameraFade, args, "fade", "to");
    public static void CameraFadeTo(float amount, float time) => CameraFadeTo(Hash("amount", amount, "time", time));
    public static void CameraFadeFrom(Hashtable args) => Launch(cameraFade, args, "fade", "from");
    public static void CameraFadeFrom(float amount, float time) => CameraFadeFrom(Hash("amount", amount, "time", time));

    public static Texture2D CameraTexture(Color color)
    {
        var tex = new Texture2D(1, 1);
        tex.SetPixel(0, 0, color);
        tex.Apply();
        return tex;
    }

    // ---------- one-frame steps toward a value (called every frame by the caller) ----------

    public static float FloatUpdate(float currentValue, float targetValue, float speed) =>
        currentValue + (targetValue - currentValue) * Mathf.Clamp01(speed * Time.deltaTime);

    public static Vector2 Vector2Update(Vector2 currentValue, Vector2 targetValue, float speed) =>
        new Vector2(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed));

    public static Vector3 Vector3Update(Vector3 currentValue, Vector3 targetValue, float speed) =>
        new Vector3(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed), FloatUpdate(currentValue.z, targetValue.z, speed));

    public static Rect RectUpdate(Rect currentValue, Rect targetValue, float speed) =>
        new Rect(FloatUpdate(currentValue.x, targetValue.x, speed), FloatUpdate(currentValue.y, targetValue.y, speed),
            FloatUpdate(currentValue.width, targetValue.width, speed), FloatUpdate(currentValue.height, targetValue.height, speed));

    static void StepTo(GameObject target, Hashtable args, string type)
    {
        if (target == null) return;
        var t = new iTween { go = target, args = Lower(args), type = type, method = "to", prop = Prop(type, "to") };
        float[] cur = t.Read();
        if (cur == null) return;
        float[] to = t.Target(cur);
        float speed = 1f / Mathf.Max(t.Num("time", 1f), 1e-5f);
        for (int i = 0; i < cur.Length; i++) cur[i] = FloatUpdate(cur[i], to[i], speed);
        t.Write(cur);
    }

    public static void MoveUpdate(GameObject target, Hashtable args) => StepTo(target, args, "move");
    public static void MoveUpdate(GameObject target, Vector3 position, float time) => MoveUpdate(target, Hash("position", position, "time", time));
    public static void ScaleUpdate(GameObject target, Hashtable args) => StepTo(target, args, "scale");
    public static void ScaleUpdate(GameObject target, Vector3 scale, float time) => ScaleUpdate(target, Hash("scale", scale, "time", time));
    public static void RotateUpdate(GameObject target, Hashtable args) => StepTo(target, args, "rotate");
    public static void RotateUpdate(GameObject target, Vector3 rotation, float time) => RotateUpdate(target, Hash("rotation", rotation, "time", time));
    public static void LookUpdate(GameObject target, Hashtable args) => StepTo(target, args, "look");
    public static void LookUpdate(GameObject target, Vector3 looktarget, float time) => LookUpdate(target, Hash("looktarget", looktarget, "time", time));
    public static void ColorUpdate(GameObject target, Hashtable args) => StepTo(target, args, "color");
    public static void ColorUpdate(GameObject target, Color color, float time) => ColorUpdate(target, Hash("color", color, "time", time));
    public static void FadeUpdate(GameObject target, Hashtable args) => StepTo(target, args, "fade");
    public static void FadeUpdate(GameObject target, float alpha, float time) => FadeUpdate(target, Hash("alpha", alpha, "time", time));
    public static void AudioUpdate(GameObject target, Hashtable args) => StepTo(target, args, "audio");
    public static void AudioUpdate(GameObject target, float volume, float pitch, float time) => AudioUpdate(target, Hash("volume", volume, "pitch", pitch, "time", time));

    // ---------- paths (Catmull-Rom through the points) ----------

    static Vector3[] Points(Transform[] path) => path.Select(t => t.position).ToArray();

    public static Vector3 PointOnPath(Transform[] path, float percent) => PointOnPath(Points(path), percent);

    public static Vector3 PointOnPath(Vector3[] path, float percent)
    {
        if (path.Length == 1) return path[0];
        int n = path.Length, sections = n - 1;
        Vector3 ControlPoint(int i) => i < 0 ? path[0] + (path[0] - path[1]) : i >= n ? path[n - 1] + (path[n - 1] - path[n - 2]) : path[i];
        percent = Mathf.Clamp01(percent);
        int s = Mathf.Min(Mathf.FloorToInt(percent * sections), sections - 1);
        float u = percent * sections - s;
        Vector3 a = ControlPoint(s - 1), b = ControlPoint(s), c = ControlPoint(s + 1), d = ControlPoint(s + 2);
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (c - a) * u + 2f * b);
    }

    public static float PathLength(Transform[] path) => PathLength(Points(path));

    public static float PathLength(Vector3[] path)
    {
        if (path.Length < 2) return 0f;
        int steps = (path.Length - 1) * 20;
        float length = 0f;
        Vector3 prev = path[0];
        for (int i = 1; i <= steps; i++)
        {
            Vector3 p = PointOnPath(path, i / (float)steps);
            length += Vector3.Distance(prev, p);
            prev = p;
        }
        return length;
    }

    public static void PutOnPath(GameObject target, Vector3[] path, float percent) => target.transform.position = PointOnPath(path, percent);
    public static void PutOnPath(Transform target, Vector3[] path, float percent) => target.position = PointOnPath(path, percent);
    public static void PutOnPath(GameObject target, Transform[] path, float percent) => target.transform.position = PointOnPath(path, percent);
    public static void PutOnPath(Transform target, Transform[] path, float percent) => target.position = PointOnPath(path, percent);

    // ---------- gizmo drawing (Gizmos of the stand-in; the renderer is not rebuilt) ----------

    public static void DrawLine(Vector3[] line) => DrawLine(line, Color.white);
    public static void DrawLine(Transform[] line) => DrawLine(Points(line), Color.white);
    public static void DrawLine(Transform[] line, Color color) => DrawLine(Points(line), color);

    public static void DrawLine(Vector3[] line, Color color)
    {
        Gizmos.color = color;
        for (int i = 1; i < line.Length; i++) Gizmos.DrawLine(line[i - 1], line[i]);
    }

    public static void DrawLineGizmos(Vector3[] line) => DrawLine(line);
    public static void DrawLineGizmos(Transform[] line) => DrawLine(line);
    public static void DrawLineGizmos(Vector3[] line, Color color) => DrawLine(line, color);
    public static void DrawLineGizmos(Transform[] line, Color color) => DrawLine(line, color);
    public static void DrawLineHandles(Vector3[] line) => DrawLine(line);
    public static void DrawLineHandles(Transform[] line) => DrawLine(line);
    public static void DrawLineHandles(Vector3[] line, Color color) => DrawLine(line, color);
    public static void DrawLineHandles(Transform[] line, Color color) => DrawLine(line, color);

    public static void DrawPath(Vector3[] path) => DrawPath(path, Color.white);
    public static void DrawPath(Transform[] path) => DrawPath(Points(path), Color.white);
    public static void DrawPath(Transform[] path, Color color) => DrawPath(Points(path), color);

    public static void DrawPath(Vector3[] path, Color color)
    {
        if (path.Length < 2) return;
        int steps = (path.Length - 1) * 20;
        var points = new Vector3[steps + 1];
        for (int i = 0; i <= steps; i++) points[i] = PointOnPath(path, i / (float)steps);
        DrawLine(points, color);
    }

    public static void DrawPathGizmos(Vector3[] path) => DrawPath(path);
    public static void DrawPathGizmos(Transform[] path) => DrawPath(path);
    public static void DrawPathGizmos(Vector3[] path, Color color) => DrawPath(path, color);
    public static void DrawPathGizmos(Transform[] path, Color color) => DrawPath(path, color);
    public static void DrawPathHandles(Vector3[] path) => DrawPath(path);
    public static void DrawPathHandles(Transform[] path) => DrawPath(path);
    public static void DrawPathHandles(Vector3[] path, Color color) => DrawPath(path, color);
    public static void DrawPathHandles(Transform[] path, Color color) => DrawPath(path, color);

    // ---------- control of running tweens ----------

    // the live tweens on target (and its children), or on every target when target is null; type filters by type+method prefix
    static List<iTween> Running(GameObject target, string type, bool children)
    {
        IEnumerable<iTween> all = target != null
            ? (children ? target.GetComponentsInChildren<iTween>(true) : target.GetComponents<iTween>())
            : tweens.Select(h => h["target"] as GameObject).Where(g => g != null).Distinct().SelectMany(g => g.GetComponents<iTween>());
        return all.Where(t => !t.stopped && (type == null || (t.type + t.method).StartsWith(type, StringComparison.OrdinalIgnoreCase))).ToList();
    }

    public static void Pause() => Pause(null, null, false);
    public static void Pause(GameObject target) => Pause(target, null, false);
    public static void Pause(string id) => Pause(null, id, false);
    public static void Pause(GameObject target, bool includechildren) => Pause(target, null, includechildren);
    public static void Pause(GameObject target, string id) => Pause(target, id, false);

    public static void Pause(GameObject target, string id, bool includechildren)
    {
        foreach (var t in Running(target, id, includechildren)) t.isPaused = true;
    }

    public static void Resume() => Resume(null, null, false);
    public static void Resume(GameObject target) => Resume(target, null, false);
    public static void Resume(string id) => Resume(null, id, false);
    public static void Resume(GameObject target, bool includechildren) => Resume(target, null, includechildren);
    public static void Resume(GameObject target, string id) => Resume(target, id, false);

    public static void Resume(GameObject target, string id, bool includechildren)
    {
        foreach (var t in Running(target, id, includechildren)) t.isPaused = false;
    }

    public static int Count() => Running(null, null, false).Count;
    public static int Count(string type) => Running(null, type, false).Count;
    public static int Count(GameObject target) => Running(target, null, false).Count;
    public static int Count(GameObject target, string type) => Running(target, type, false).Count;

    public static void Stop() => Stop(null, null, false);
    public static void Stop(string type) => Stop(null, type, false);
    public static void Stop(GameObject target) => Stop(target, null, false);
    public static void Stop(GameObject target, bool includechildren) => Stop(target, null, includechildren);
    public static void Stop(GameObject target, string type) => Stop(target, type, false);

    public static void Stop(GameObject target, string type, bool includechildren)
    {
        foreach (var t in Running(target, type, includechildren)) t.Dispose();
    }

    public static void StopByName(string name) => StopByName(null, name, false);
    public static void StopByName(GameObject target, string name) => StopByName(target, name, false);

    public static void StopByName(GameObject target, string name, bool includechildren)
    {
        foreach (var t in Running(target, null, includechildren)) if (t._name == name) t.Dispose();
    }
}
