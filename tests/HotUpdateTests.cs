/*
 * Runs HotUpdate and its version screen against packages built into a temporary folder and served
 * by TestServer on loopback; UNITY_HOSTS sends the config.example host to that port. The
 * constructor builds the buildin package, saves the SDK config's run mode and release URL, and
 * points the URL at the server, and Dispose restores all of it. BuildRemote publishes a version
 * whose OtherInfo.json is replaced with NewInfo, so reading that value back through the resource
 * manager shows whether the remote package was loaded. MakeScreen builds the start-scene objects
 * and records every non-null error dialog, together with its button action, in _errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;

/// <summary>
/// The hot update and its version screen, against a remote package folder served on a loopback port.
/// </summary>
[Collection("Player")]
public class HotUpdateTests : IDisposable
{
    /// <summary>
    /// Content of the remote OtherInfo.json; its "20000" value marks data that came from the
    /// downloaded package.
    /// </summary>
    private const string NewInfo = "{\"UseWebAsService\": false, \"ServiceUrl\": \"\", \"QQ\": \"20000\"}";

    private readonly SDKConfigSO _so;
    private readonly HotUpdate.RUN_MODE _runMode;
    private readonly string _releaseUrl;
    private readonly string _remoteRoot;
    private readonly TestServer _server;
    /// <summary>
    /// Each entry keeps the dialog's button action so a test can press retry or confirm itself.
    /// </summary>
    private readonly List<(string msg, string button, Action action)> _errors = new List<(string, string, Action)>();
    private VersionUpdateMono _screen;
    private Text _label;
    private Text _downloadText;

    public HotUpdateTests()
    {
        _remoteRoot = Path.Combine(Path.GetTempPath(), "resremote_" + Guid.NewGuid().ToString("N"));
        _server = new TestServer(_remoteRoot);
        Environment.SetEnvironmentVariable("UNITY_HOSTS", "config.example=127.0.0.1:" + _server.Port);
        ResKit.FreshPlayer();
        // The player is refreshed before the buildin package is built, so the build lands in the
        // fresh data path.
        ResKit.BuildBuildin();
        _so = SDKConfigSO.GetSO();
        // The config object is shared, so the original values are kept for Dispose to put back.
        _runMode = _so.runMode;
        _releaseUrl = _so.platformSO.current.releaseHotUpdateUrl;
        _so.platformSO.current.releaseHotUpdateUrl = _server.Url + "/HotUpdate";
    }

    public void Dispose()
    {
        _so.runMode = _runMode;
        _so.platformSO.current.releaseHotUpdateUrl = _releaseUrl;
        Environment.SetEnvironmentVariable("UNITY_HOSTS", null);
        ResKit.RestoreDataPath();
        _server.Dispose();
    }

    private void BuildRemote(string version)
    {
        string assets = ResKit.CopyAssets(Application.dataPath, Path.Combine(_remoteRoot, "src"), false, ("Res/Config/OtherInfo.json", NewInfo));
        PackageBuilder.Build(assets, Path.Combine(_remoteRoot, "HotUpdate"), ResDefine.DefaultPackage, version);
    }

    private static void SetField(object target, string name, object value)
    {
        // GetField returns null for an unknown name, and SetValue then throws, so a renamed field
        // fails the test at once.
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>
    /// The start scene's update objects: HotUpdate and the version screen with its label, slider and progress text.
    /// </summary>
    private void MakeScreen(HotUpdate.RUN_MODE runMode)
    {
        _so.runMode = runMode;
        new GameObject("HotUpdate").AddComponent<HotUpdate>();
        var go = new GameObject("VersionUpdate");
        // Components added to an inactive object get Awake only on activation, so the screen wakes
        // after its private fields are set.
        go.SetActive(false);
        _screen = go.AddComponent<VersionUpdateMono>();
        _label = new GameObject("Version").AddComponent<Text>();
        var panel = new GameObject("DownloadPanel");
        var slider = new GameObject("Slider").AddComponent<Slider>();
        slider.transform.SetParent(panel.transform);
        _downloadText = new GameObject("DownloadText").AddComponent<Text>();
        SetField(_screen, "_verionLabel", _label);
        SetField(_screen, "_downloadSlider", slider);
        SetField(_screen, "_downloadText", _downloadText);
        go.SetActive(true);
        _screen.errorCallback = (msg, button, action) =>
        {
            // Null messages are not recorded as errors.
            if (msg != null)
                _errors.Add((msg, button, action));
        };
        _screen.Init();
    }

    private static string StoredVersion
    {
        // Reads the version the update stores after it finishes.
        get { return PlayerPrefs.GetString("BaoWeiJiangSiVersion"); }
    }

    private static string LoadedQQ()
    {
        var handle = ResManager.Instance.LoadConfig_ManualRelease(ResDefine.ConfigFolder + "/OtherInfo.json");
        // Loads OtherInfo.json through the resource manager and returns the value that tells the
        // two packages apart.
        return JsonUtility.FromJson<OtherInfo>((handle.AssetObject as TextAsset).text).QQ;
    }

    [Fact]
    public void LocalMode_FinishesAtOnceWithBuildinVersion()
    {
        MakeScreen(HotUpdate.RUN_MODE.Local);
        // Before the update, the label shows the short build number.
        Assert.Equal("1_ORRN", _label.text);
        var wait = _screen.WaitUpdateFinish();
        Assert.True(Player.RunUntil(() => wait.Status != UniTaskStatus.Pending, 2f));
        Assert.Equal("1.0.0_ORRN", _label.text);
        Assert.Equal("1.0.0", StoredVersion);
        // Local mode finishes without any server request.
        Assert.Empty(_server.Requests);
    }

    [Fact]
    public void BuildMode_NewerVersionDownloads_ThenEqualVersionSkips()
    {
        BuildRemote("1.0.1");
        MakeScreen(HotUpdate.RUN_MODE.Build);
        var wait = _screen.WaitUpdateFinish();
        Assert.True(Player.RunUntil(() => wait.Status != UniTaskStatus.Pending));
        Assert.Equal("1.0.1", StoredVersion);
        // The label switches to the downloaded version.
        Assert.Equal("1.0.1_ORBN", _label.text);
        Assert.StartsWith("下载中。", _downloadText.text);
        Assert.Equal("20000", LoadedQQ());
        Assert.Empty(_errors);

        // The queue is drained so only the second run's requests are checked.
        while (_server.Requests.TryDequeue(out _)) { }
        bool finished = false;
        HotUpdate.Instance.onProgressChanged += (state, err) => finished |= state == HotUpdate.ProgressState.Finish_完成;
        HotUpdate.Instance.TryUpdate().Forget();
        Assert.True(Player.RunUntil(() => finished));
        // With equal versions, only the version file is fetched and no package download follows.
        Assert.Equal(new[] { "GET /HotUpdate/PackageManifest_Default.version" }, _server.Requests.ToArray());
        Assert.Equal("20000", LoadedQQ());
    }

    [Fact]
    public void BuildMode_DownloadError_ShowsRetryAndRetryFinishes()
    {
        BuildRemote("1.0.1");
        // The changed config is found by its content; moving it away makes the package download
        // fail.
        string changed = Directory.GetFiles(Path.Combine(_remoteRoot, "HotUpdate"), "*.json")
            .First(f => File.ReadAllText(f) == NewInfo);
        File.Move(changed, changed + ".away");
        MakeScreen(HotUpdate.RUN_MODE.Build);
        var wait = _screen.WaitUpdateFinish();
        Assert.True(Player.RunUntil(() => _errors.Count > 0));
        Assert.Equal(("下载失败，请检查网络是否正常", "重试"), (_errors[0].msg, _errors[0].button));
        Player.Step(10);
        // A failed download leaves the stored version at 1.0.0.
        Assert.Equal("1.0.0", StoredVersion);

        File.Move(changed + ".away", changed);
        // With the file restored, pressing the retry button finishes the update.
        _errors[0].action();
        Assert.True(Player.RunUntil(() => wait.Status != UniTaskStatus.Pending));
        Assert.Equal("1.0.1", StoredVersion);
        Assert.Equal("20000", LoadedQQ());
    }

    [Fact]
    public void BuildMode_MajorVersionBump_OpensDownloadPageAndQuits()
    {
        // A new major part (2.0.0) cannot be hot updated; the screen asks for a fresh install
        // instead.
        BuildRemote("2.0.0");
        Directory.CreateDirectory(Path.Combine(_remoteRoot, "Config"));
        // Online config that gives the install package URL the confirm button opens.
        File.WriteAllText(Path.Combine(_remoteRoot, "Config", "onlineConfig.json"),
            "{\"officialApkDownload\": \"http://config.example/Apk/new.apk\"}");
        var log = ResKit.CaptureLog();
        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        MakeScreen(HotUpdate.RUN_MODE.Build);
        _screen.WaitUpdateFinish();
        Assert.True(Player.RunUntil(() => _errors.Count > 0));
        Assert.Equal(("请下载最新版本再进入游戏", "确认"), (_errors[0].msg, _errors[0].button));

        _errors[0].action();
        // Confirming opens that URL and then quits the application.
        Assert.True(Player.RunUntil(() => quit));
        Application.quitting -= onQuit;
        Assert.Contains(log, l => l.Contains("Application.OpenURL: http://config.example/Apk/new.apk"));
        // The stored version is not advanced.
        Assert.Equal("1.0.0", StoredVersion);
    }
}
