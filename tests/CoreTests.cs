/*
 * Checks the shared core helpers, including string, time and path utilities, the priority queue,
 * notices, version comparison, file logging, singletons, transform and UI helpers, click handling
 * and the Android bridges, by driving the Player frame loop. Each test instance points
 * UNITY_PERSISTENT_DATA_PATH at its own temporary folder before Player.Reset, so log and
 * PlayerPrefs files land there. Dispose clears those variables, resets the player again and
 * deletes the folder. Every log message is copied into _logs for later assertions, and the
 * "Player" collection keeps these tests from running in parallel with other classes that share the
 * player.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Empty subclass that closes Singleton&lt;T&gt; over a type of its own, so its static instance is
/// separate from the other singletons tested here.
/// </summary>
public class CoreSingleton : Singleton<CoreSingleton> { }

public class CoreMonoSingleton : SingletonMono<CoreMonoSingleton>
{
    /// <summary>
    /// Counts InternalInit calls; the singleton test expects 1 after Instance has been read twice.
    /// </summary>
    public int inits;
    protected override void InternalInit() { inits++; }
}

public class CoreNormalSingleton : SingletonNormal<CoreNormalSingleton>
{
    /// <summary>
    /// Same counter for SingletonNormal; it starts at zero on each new instance.
    /// </summary>
    public int inits;
    protected override void InternalInit() { inits++; }
}

// The core files through the Unity stand-in's player.
[Collection("Player")]
public class CoreTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance per test, so the Guid gives every test an empty data
    /// folder.
    /// </summary>
    readonly string _dataDir;
    /// <summary>
    /// Filled by OnLog under a lock on the list itself, and read by the assertions on logged
    /// messages.
    /// </summary>
    readonly List<string> _logs = new List<string>();

    public CoreTests()
    {
        _dataDir = Path.Combine(Path.GetTempPath(), "core_" + Guid.NewGuid().ToString("N"));
        // Set before Player.Reset so the reset player uses this folder; the logging test looks for
        // its file under Application.persistentDataPath.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", _dataDir);
        Player.Reset();
        Application.logMessageReceived += OnLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        // Only the Android test sets UNITY_PLATFORM; clearing it keeps later tests from starting
        // as Android.
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
        Player.Reset();
        // DirectoryNotFoundException derives from IOException, so a folder that was never created
        // does not fail the test either.
        try { Directory.Delete(_dataDir, true); } catch (IOException) { }
    }

    void OnLog(string condition, string stackTrace, LogType type) { lock (_logs) _logs.Add(condition); }

    /// <summary>
    /// Unity's Vector3 == compares approximately, so small float drift passes; Vector2 arguments
    /// convert to Vector3 with z = 0.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) => Assert.True(expected == actual, expected + " != " + actual);

    /// <summary>
    /// SetParent with worldPositionStays false keeps anchoredPosition relative to the parent, which
    /// the layout numbers below depend on.
    /// </summary>
    static RectTransform Rect(string name, Transform parent, Vector2 pos, Vector2 size)
    {
        var rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
        if (parent != null) rt.SetParent(parent, false);
        rt.anchoredPosition = pos;
        rt.sizeDelta = size;
        return rt;
    }

    [Fact]
    public void StringTimeAndPathUtilities()
    {
        // Removes 3 characters starting at index 1: "abcdef" loses "bcd" and gives "aef".
        Assert.Equal("aef", "abcdef".CutAndDiscard(1, 3));
        // Removes from the first "y" through the next "]": "y[cd]" goes, "x[ab]z" remains.
        Assert.Equal("x[ab]z", "x[ab]y[cd]z".CutAndDiscard("y", "]"));
        // The returned key keeps both delimiters.
        Assert.Equal("[ab]", "x[ab]y".GetKeyStr("[", "]"));
        // When "]" comes before "[", the input comes back unchanged.
        Assert.Equal("x]y[z", "x]y[z".GetKeyStr("[", "]"));
        // A literal backslash followed by n becomes a real line feed.
        Assert.Equal("a\nb", "a\\nb".ReplaceLineFeed());
        // 3725 s is 1 h, 2 min and 5 s; the HM form drops the seconds.
        Assert.Equal("01:02", CommonUtils.FormateTimeHM(3725));
        Assert.Equal("01:02:05", CommonUtils.FormateTimeHMS(3725));
        Assert.Equal("<color=#FF0000>hp</color>", CommonUtils.GetRichText("hp", Color.red));
        // White text gets no color tag.
        Assert.Equal("hp", CommonUtils.GetRichText("hp", Color.white));
        Assert.Equal("hp 3", CommonUtils.RemoveRichText("<color=#FF0000>hp</color> <color=#00FF00>3</color>"));
        // The ASCII space becomes the full-width ideographic space U+3000.
        Assert.Equal("a　b", CommonUtils.ReplaceSpace("a b"));
        // Both slash kinds count as separators, and the extension is dropped.
        Assert.Equal("file", CommonUtils.GetFileName("dir\\sub/file.txt"));
        Assert.Equal("a/b", CommonUtils.GetDirectoryPath("a/b/c.txt"));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", TextUtils.MD5("ABC"));
        // An empty byte array yields an empty string, not a digest.
        Assert.Equal("", TextUtils.MD5(new byte[0]));
        // A null part is skipped.
        Assert.Equal("abcde", BetterString.Builder("ab", null, "cde"));
        // ConstBuilder returns the interned string, so the reference itself matches.
        Assert.Same(string.Intern("k1v"), BetterString.ConstBuilder("k", "1", "v"));

        var root = new GameObject("Root").transform;
        var leaf = new GameObject("Leaf").transform;
        leaf.SetParent(new GameObject("Mid").transform);
        leaf.parent.SetParent(root);
        // Paths are joined with "/" from the top ancestor down.
        Assert.Equal("Root/Mid/Leaf", CommonUtils.GetTransformPath(leaf));
        // The path starts below the given root and leaves the root's name out.
        Assert.Equal("Mid/Leaf", CommonUtils.GetTransformPathRelativeRoot(leaf, root));
    }

    [Fact]
    public void PriorityQueue_PopsLargestFirst()
    {
        var q = new PriorityQueue<int>(0);
        // The repeated 9 and 5 check that equal values both come out.
        var input = new[] { 5, 1, 9, 3, 7, 9, 0, 4, 8, 2, 6, 5 };
        foreach (var v in input) q.Push(v);
        Assert.Equal(9, q.Top());
        var output = new List<int>();
        while (q.Count > 0) output.Add(q.Pop());
        // Popping everything must give the full descending order.
        Assert.Equal(input.OrderByDescending(v => v), output);
        // Popping an empty queue throws rather than returning a default.
        Assert.Throws<InvalidOperationException>(() => q.Pop());
    }

    [Fact]
    public void NoticeManager_RegisterSendReregisterRemove()
    {
        var notice = (NoticeDefine)1;
        var got = new List<string>();
        NoticeManager.NoticeDelegate a = args => got.Add("a" + args[0]);
        NoticeManager.NoticeDelegate b = args => got.Add("b" + args[0]);
        NoticeManager.ClearAll();
        NoticeManager.RegisterNotice(notice, a);
        NoticeManager.RegisterNotice(notice, b);
        // Registering a again leaves one a, placed after b, so the send order is b then a.
        NoticeManager.RegisterNotice(notice, a);
        NoticeManager.SendNotice(notice, 1);
        Assert.Equal(new[] { "b1", "a1" }, got);

        got.Clear();
        NoticeManager.RemoveNotice(notice, b);
        NoticeManager.SendNotice(notice, 2);
        // Notice 2 has no handlers, so it adds nothing.
        NoticeManager.SendNotice((NoticeDefine)2, 3);
        Assert.Equal(new[] { "a2" }, got);

        // A handler that removes itself during the send leaves the next one in this send.
        got.Clear();
        NoticeManager.NoticeDelegate once = null;
        // The handler removes itself while the send is running; the next handler must still run in
        // that send, and this one must not run in the following send.
        once = args => { got.Add("once" + args[0]); NoticeManager.RemoveNotice(notice, once); };
        NoticeManager.ClearAll();
        NoticeManager.RegisterNotice(notice, once);
        NoticeManager.RegisterNotice(notice, a);
        NoticeManager.SendNotice(notice, 4);
        NoticeManager.SendNotice(notice, 5);
        Assert.Equal(new[] { "once4", "a4", "a5" }, got);
        NoticeManager.ClearAll();
    }

    [Fact]
    public void VersionInfo_ComparesPartByPart()
    {
        // Equal versions count as "local bigger".
        Assert.True(VersionInfo.IsLocalBigger("1.2.3", "1.2.3"));
        Assert.False(VersionInfo.IsLocalBigger("1.2.3", "1.3.0"));
        // Parts compare as numbers, so 10 beats 9 even though "10" < "9" as text.
        Assert.True(VersionInfo.IsLocalBigger("1.10.0", "1.9.9"));
        Assert.False(VersionInfo.IsLocalBigger("1.2.3", "2.0.0"));
        Assert.True(VersionInfo.IsLocalBigger("1.2.10", "1.2.9"));
        Assert.Equal("1.0.1", new VersionInfo().FullVersion);
        Assert.Equal("1.1.1", ClientDefine.FullVersion);
    }

    [Fact]
    public void LLogAndLogToFile_WriteTheLogFile()
    {
        var log = LogToFile.instance;
        Assert.Same(log, LogToFile.instance);
        // The null and 3 are appended as text, giving "hpnull3" inside a red color tag.
        LLog.LogRed("hp", null, 3);
        // One frame is stepped before the file is read, and the entry is expected to be on disk by
        // then.
        Player.Step(1);
        // PlayerPrefs.txt and DeviceId.txt share the folder; Single also asserts that exactly one
        // log file exists.
        var file = Directory.GetFiles(Application.persistentDataPath, "*.txt").Single(f => !f.EndsWith("PlayerPrefs.txt") && !f.EndsWith("DeviceId.txt"));
        var text = File.ReadAllText(file);
        Assert.Contains("Condition:<color=#FF0000>hpnull3</color>", text);
        Assert.Contains("类型：Log", text);

        Debug.LogWarning("before quit");
        // A warning logged just before quitting must still reach the file.
        Player.Input("quit");
        Assert.Contains("Condition:before quit", File.ReadAllText(file));
    }

    [Fact]
    public void Singletons_CreateReuseAndForceDestroy()
    {
        // With no holder object present, Instance is null and a red error message is logged.
        Assert.Null(CoreSingleton.Instance);
        Assert.Contains("<color=#FF0000>There is no Singleton object in the scene</color>", _logs);
        // Once a GameObject named "Singleton" exists, Instance resolves to a component on that
        // object.
        var holder = new GameObject("Singleton");
        var s = CoreSingleton.Instance;
        Assert.Same(holder, s.gameObject);
        Assert.Same(s, CoreSingleton.getInstance());
        UnityEngine.Object.Destroy(s);
        Player.Step(1);
        // After Destroy and one frame, Instance hands out a new object.
        Assert.NotSame(s, CoreSingleton.Instance);

        var m = CoreMonoSingleton.Instance;
        Assert.Same(m, CoreMonoSingleton.Instance);
        Assert.Equal(1, m.inits);
        // The mono singleton makes its own GameObject, named from the type.
        Assert.Equal("__InstanceCoreMonoSingleton", m.gameObject.name);
        CoreMonoSingleton.ForceDestroy();
        // ForceDestroy clears the created flag at once, but the Unity object lives until the frame
        // ends, as the next two checks show.
        Assert.False(CoreMonoSingleton.IsCreate());
        Assert.True(m != null);
        Player.Step(1);
        Assert.True(m == null);
        var m2 = CoreMonoSingleton.Instance;
        Assert.NotSame(m, m2);
        // The true argument destroys immediately, with no frame step needed.
        CoreMonoSingleton.ForceDestroy(true);
        Assert.True(m2 == null);

        var n = CoreNormalSingleton.Instance;
        Assert.Same(n, CoreNormalSingleton.Instance);
        CoreNormalSingleton.ForceDestroy();
        Assert.False(CoreNormalSingleton.IsCreate());
        // A plain singleton is simply dropped and rebuilt on the next read.
        Assert.NotSame(n, CoreNormalSingleton.Instance);
    }

    [Fact]
    public void TransformExtention_FindActiveLayerAndDestroyHelpers()
    {
        var root = new GameObject("root").transform;
        var a = new GameObject("a").transform; a.SetParent(root);
        var b = new GameObject("b").transform; b.SetParent(a);
        var c = new GameObject("c").transform; c.SetParent(root);
        var d = new GameObject("d").transform; d.SetParent(c);
        d.gameObject.AddComponent<CanvasGroup>();
        // d is inactive; lookups below must still find it.
        d.gameObject.SetActive(false);

        // The search finds d both by bare name and by a relative path.
        Assert.Same(d, root.FindChildBFS("d"));
        Assert.Same(d, root.FindChildBFS("c/d"));
        Assert.Null(((Transform)null).FindChildBFS("d"));
        Assert.NotNull(root.FindChildComponent<CanvasGroup>("c"));
        // Only direct children count: a and c are active, so the result is 2.
        Assert.Equal(2, root.GetActiveChildCount());

        // Only direct children change; b keeps activeSelf but is inactive in the hierarchy because
        // a is off.
        root.SetChildrenActive(false);
        Assert.False(a.gameObject.activeSelf);
        Assert.True(b.gameObject.activeSelf);
        Assert.False(b.gameObject.activeInHierarchy);
        // Activating d also turns its ancestors on, so d ends up active in the hierarchy while
        // sibling branch a stays off.
        d.SetParentActive(null, true);
        Assert.True(d.gameObject.activeInHierarchy);
        Assert.False(a.gameObject.activeSelf);

        // The layer is applied to every descendant, down to d.
        root.gameObject.SetLayer(5);
        Assert.Equal(5, d.gameObject.layer);
        // The second call returns the existing Image; adding a UI component also turns b's
        // Transform into a RectTransform.
        var img = b.AddMissingComponent<Image>();
        Assert.Same(img, b.gameObject.AddMissingComponent<Image>());
        Assert.IsType<RectTransform>(b.transform);

        // Destroy is deferred, so the children remain until the next frame.
        root.DestroyChildren();
        Assert.Equal(2, root.childCount);
        Player.Step(1);
        Assert.Equal(0, root.childCount);
        Assert.True(d == null);
    }

    [Fact]
    public void CustomUITools_FitsRectToChildrenAndTextHeight()
    {
        var canvas = Rect("Canvas", null, Vector2.zero, new Vector2(1000, 1000));
        var content = Rect("Content", canvas, new Vector2(10, 20), new Vector2(100, 100));
        // Relative to the centre of content, c1 spans x -250..-150 and y 30..70, and c2 spans x
        // 120..180 and y -130..-70.
        var c1 = Rect("c1", content, new Vector2(-200, 50), new Vector2(100, 40));
        var c2 = Rect("c2", content, new Vector2(150, -100), new Vector2(60, 60));
        // Inactive children are left out of the fit; counting this one would stretch the rect to
        // 900.
        var hidden = Rect("hidden", content, new Vector2(900, 900), new Vector2(10, 10));
        hidden.gameObject.SetActive(false);
        var before = new Vector3[4];
        c1.GetWorldCorners(before);

        // The union is x -250..180 and y -130..70, a size of 430 by 200; adding the content offset
        // (10, 20) gives world corners (-240, -110) and (190, 90).
        var size = content.MakeRectFitChildren();

        Near(new Vector2(430, 200), size);
        Near(content.rect.size, size);
        var corners = new Vector3[4];
        content.GetWorldCorners(corners);
        Near(new Vector3(-240, -110, 0), corners[0]);
        Near(new Vector3(190, 90, 0), corners[2]);
        var after = new Vector3[4];
        c1.GetWorldCorners(after);
        // The children are moved back so their world corners do not change when the parent is
        // resized.
        for (int i = 0; i < 4; i++) Near(before[i], after[i]);

        var text = Rect("Label", canvas, Vector2.zero, new Vector2(100, 10)).gameObject.AddComponent<Text>();
        text.fontSize = 20;
        text.text = "0123456789ab";
        // The expected numbers fit 20 units per character and per line: 100 wide holds 5
        // characters, so 12 characters take 3 lines, or 60, and one line would be 12 × 20 = 240.
        Assert.Equal(60f, CustomUITools.FixTextHeight(text));
        Assert.Equal(60f, text.rectTransform.rect.height);
        Assert.Equal(240f, CustomUITools.FixTextWidth(text));
    }

    [Fact]
    public void UIEventListener_HostClickRunsHandlerAndPlaysClickSound()
    {
        var canvas = Rect("Canvas", null, Vector2.zero, new Vector2(1000, 1000));
        var btn = Rect("Agree", Rect("Panel", canvas, Vector2.zero, new Vector2(500, 500)), Vector2.zero, new Vector2(100, 40));
        btn.gameObject.AddComponent<Image>();
        var listener = UIEventListener.Get(btn);
        // Get returns the same listener whether given the transform or the GameObject.
        Assert.Same(listener, UIEventListener.Get(btn.gameObject));
        // Attaching the listener sets a mid-grey pressed color on the Selectable.
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f, 1), btn.GetComponent<Selectable>().colors.pressedColor);

        int clicks = 0, old = 0;
        listener.SetOnClick(() => old++);
        // SetOnClick replaces the previous handler, so only clicks counts up.
        listener.SetOnClick(() => clicks++);
        listener.playSound = true;
        UIEventListener.SetPlaySound(new AudioClip { name = "click" });
        // The click is addressed by hierarchy path from the canvas.
        Player.Input("click Canvas/Panel/Agree");
        Assert.Equal(1, clicks);
        Assert.Equal(0, old);
        Assert.NotNull(listener.eventData);
        // The click sound is played at a point, and that call is visible in the log.
        Assert.Contains(_logs, l => l.StartsWith("AudioSource.PlayClipAtPoint: click"));

        UIEventListener.SetPlaySound(null);
        UnityEngine.Object.Destroy(listener.gameObject);
        Player.Step(1);
        // Destroying the object clears the handler.
        Assert.Null(listener.onClick);
    }

    [Fact]
    public void AndroidBridges_LogJavaCallsOnAndroidOnly()
    {
        // On a non-Android platform, none of these calls may create a Java object.
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "LinuxPlayer");
        Player.Reset();
        AndroidClass.StartIntentByUrl("http://x");
        UMengmgr.Log("evt");
        Assert.True(AndroidHelper.IsPhone());
        // Off Android, the IMEI falls back to the device unique identifier.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, AndroidHelper.GetIMEI());
        Assert.DoesNotContain(_logs, l => l.StartsWith("AndroidJavaObject"));

        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
        Player.Reset();
        // On Android, a Java getDevicesId call is made, yet the result still matches the device
        // identifier.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, AndroidHelper.GetIMEI());
        AndroidClass.OpenQQ("12345");
        UMengmgr.Log("evt");
        SDK_Kuaishou.Init("ch1");
        Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.Call getDevicesId()", _logs);
        Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.Call StartIntentByUrl(\"mqqwpa://im/chat?chat_type=wpa&uin=12345\")", _logs);
        // The missing second argument is passed as the text "null".
        Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.Call UMLog(\"evt\", \"null\")", _logs);
        Assert.Contains("AndroidJavaObject com.unity3d.player.UnityPlayer.currentActivity.Call SDKKuaishou_init(\"YOUR_KUAISHOU_APP_ID\", \"baoweijiangsi\", \"ch1\")", _logs);
        // Init keeps the channel it was given.
        Assert.Equal("ch1", SDK_Kuaishou.InitChannel);
    }
}
