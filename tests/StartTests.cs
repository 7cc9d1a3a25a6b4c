/*
 * Runs the start scene end to end against a local HTTP server. Each test copies the sample config
 * files into a fresh temp folder and serves it through TestServer. UNITY_HOSTS maps the config
 * host to that port, then the test builds the scene and drives it with Player input and frame
 * steps. The constructor clears the static privacy texts and the Lua loaded flag, and records the
 * SDKConfigSO run mode and release URL. Dispose restores those values and the data path, so edits
 * to the shared asset do not carry over to the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using YooAsset;

/// <summary>
/// The start chain through the start scene of examples/Start, with the sample online config of examples/WWW served for
/// config.example on a loopback port.
/// </summary>
[Collection("Player")]
public class StartTests : IDisposable
{
    /// <summary>
    /// The per-test web root; the GUID folder name keeps runs from sharing files.
    /// </summary>
    private readonly string _www;
    private readonly TestServer _server;
    private readonly List<string> _log;
    private readonly SDKConfigSO _so;
    private readonly HotUpdate.RUN_MODE _runMode;
    private readonly string _releaseUrl;
    /// <summary>
    /// Private static fields of PrivacyMono that the text download fills; they are reset here and
    /// polled in the agreement test.
    /// </summary>
    private static readonly string[] PrivacyTexts = { "privacyStr1", "privacyStr2", "userAgreementStr1", "userAgreementStr2" };

    public StartTests()
    {
        _www = Path.Combine(Path.GetTempPath(), "www_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(_www, "Config"));
        foreach (var file in Directory.GetFiles(Path.Combine(RepoRoot(), "examples", "WWW", "Config")))
            File.Copy(file, Path.Combine(_www, "Config", Path.GetFileName(file)));
        _server = new TestServer(_www);
        Environment.SetEnvironmentVariable("UNITY_HOSTS", "config.example=127.0.0.1:" + _server.Port);
        ResKit.FreshPlayer();
        ResKit.BuildBuildin();
        foreach (var name in PrivacyTexts)
            PrivacyField(name).SetValue(null, null);
        PrivacyMono.config = null;
        // Tests wait on IsLoaded turning true, so it must start false.
        luaSvrManagerNew.Instance.IsLoaded = false;
        _so = SDKConfigSO.GetSO();
        _runMode = _so.runMode;
        _releaseUrl = _so.platformSO.current.releaseHotUpdateUrl;
        _log = ResKit.CaptureLog();
    }

    public void Dispose()
    {
        _so.runMode = _runMode;
        _so.platformSO.current.releaseHotUpdateUrl = _releaseUrl;
        Environment.SetEnvironmentVariable("UNITY_HOSTS", null);
        ResKit.RestoreDataPath();
        _server.Dispose();
    }

    /// <summary>
    /// Walks up from the working directory to the first folder holding examples. If none exists,
    /// Parent becomes null and the next check throws.
    /// </summary>
    private static string RepoRoot()
    {
        var dir = new DirectoryInfo(Directory.GetCurrentDirectory());
        while (!Directory.Exists(Path.Combine(dir.FullName, "examples")))
            dir = dir.Parent;
        return dir.FullName;
    }

    private static FieldInfo PrivacyField(string name)
    {
        // The texts are private statics, hence NonPublic | Static; an unknown name yields null.
        return typeof(PrivacyMono).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
    }

    private static string TextAt(string path)
    {
        // Throws if nothing exists at the path or the object has no Text.
        return GameObject.Find(path).GetComponent<Text>().text;
    }

    [Fact]
    public void FirstStart_WaitsForAgreement_AgreeRunsTheChain_AndTheNextStartRunsByItself()
    {
        var gameStart = StartScene.Build().GetComponent<GameStart>();
        // On a first start the chain stops at the agreement panel, so after ten frames the
        // initialization log line has not appeared.
        Player.Step(10);
        Assert.True(GameObject.Find("Canvas/PreLua/Agreement").activeInHierarchy);
        Assert.DoesNotContain(_log, l => l.Contains("开始初始化"));

        // Agreeing resumes the chain, and RunUntil then waits for Lua to finish loading.
        Player.Input("click Canvas/PreLua/Agreement/Agree");
        Assert.True(Player.RunUntil(() => luaSvrManagerNew.Instance.IsLoaded));
        Assert.Equal("1.0.0_ORRN", TextAt("Canvas/Version/VersionLabel"));
        Assert.False(gameStart.loading.activeSelf);
        Assert.Null(GameObject.Find("Canvas/PreLua"));
        Assert.Equal("10000", gameStart.OtherInfo.QQ);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Contains(_log, l => l.Contains("Lua登录逻辑开始"));
        // A bare button with playSound set checks that a click through UIEventListener reaches
        // PlayClipAtPoint, seen in the log.
        var button = new GameObject("Button");
        UIEventListener.Get(button).playSound = true;
        Player.Input("click Button");
        Assert.Contains(_log, l => l.StartsWith("AudioSource.PlayClipAtPoint: "));

        // Pause and focus reach Lua through GameStart.
        var lua = luaSvrManagerNew.Instance.LuaEnv;
        // Defines global Lua handlers that store their argument, so the pause and focus inputs can
        // be read back as globals.
        lua.DoString("function OnApplicationPause(p) PAUSED = p end function OnApplicationFocus(f) FOCUSED = f end");
        Player.Input("pause on");
        Player.Input("focus off");
        Assert.True(lua.Global.Get<bool>("PAUSED"));
        Assert.False(lua.Global.Get<bool>("FOCUSED"));

        // The agreement is remembered: the next start shows no panel and runs by itself.
        Player.Reset();
        luaSvrManagerNew.Instance.IsLoaded = false;
        StartScene.Build();
        Player.Step();
        Assert.Null(GameObject.Find("Canvas/PreLua/Agreement"));
        Assert.True(Player.RunUntil(() => luaSvrManagerNew.Instance.IsLoaded));

        // The quit input ends with the socket close log line.
        Player.Input("quit");
        Assert.Contains(_log, l => l.Contains("关闭socket"));
    }

    [Fact]
    public void AgreementPanels_ShowTheDownloadedTexts_AndTheirLinksOpen()
    {
        StartScene.Build();
        // A download chain left from an earlier test may fill one text before this test's chain fills the others.
        Assert.True(Player.RunUntil(() => Array.TrueForAll(PrivacyTexts, name => PrivacyField(name).GetValue(null) != null)));

        // Each entry opens its panel on the next frame, hence the Step before its text is read.
        Player.Input("click Canvas/PreLua/Agreement/PrivacyEntry");
        Player.Step();
        Assert.StartsWith("个人信息保护规则", TextAt("Canvas/PreLua/Privacy/Panel/Content/Label1"));
        Player.Input("click Canvas/PreLua/Privacy/Panel/Content/Label2/link0");
        // In this player, OpenURL writes a log line, so the test checks the log for each link
        // target.
        Assert.Contains("Application.OpenURL: https://www.umeng.com/page/policy", _log);
        Player.Input("click Canvas/PreLua/Privacy/Panel/Content/Label2/link1");
        Player.Step();
        // link1 points to a page on the served config host, and it needs a frame before the URL is
        // logged.
        Assert.Contains("Application.OpenURL: http://config.example/Config/service.html", _log);
        Player.Input("click Canvas/PreLua/Privacy/Panel/Close");
        Assert.Null(GameObject.Find("Canvas/PreLua/Privacy/Panel"));

        Player.Input("click Canvas/PreLua/Agreement/UserEntry");
        Player.Step();
        Assert.StartsWith("用户协议", TextAt("Canvas/PreLua/User/Panel/Content/Label1"));
        Player.Input("click Canvas/PreLua/User/Panel/Content/Label2/link0");
        Assert.Contains("Application.OpenURL: https://opendocs.alipay.com/open/54/01g6qm", _log);

        // Quit on the agreement panel ends with the same socket close line as the quit input.
        Player.Input("click Canvas/PreLua/Agreement/Quit");
        Assert.Contains(_log, l => l.Contains("关闭socket"));
    }

    [Fact]
    public void ProductInfo_ShowsAfterASecondWithTheConfigText()
    {
        // The config is downloaded before the scene is built, so ProductInfo finds it ready.
        PrivacyMono.DownloadText();
        Assert.True(Player.RunUntil(() => PrivacyMono.config != null));
        StartScene.Build();
        var productInfo = GameObject.Find("Canvas").transform.Find("ProductInfo").GetComponent<ProductInfoMono>();
        // After 30 frames (0.5 s) the panel is still hidden. It must appear within the next two
        // seconds.
        Player.Step(30);
        Assert.False(productInfo.gameObject.activeSelf);
        Assert.True(Player.RunUntil(() => productInfo.gameObject.activeSelf, 2f));
        Assert.Equal("示例游戏 版权所有", productInfo.label.text);
    }

    [Fact]
    public void UpdateError_ShowsTheTipWithRetry_AndRetryFinishesTheChain()
    {
        // Build mode fetches hot updates from releaseHotUpdateUrl. The HotUpdate folder does not
        // exist on the server yet, so the update fails.
        _so.runMode = HotUpdate.RUN_MODE.Build;
        _so.platformSO.current.releaseHotUpdateUrl = _server.Url + "/HotUpdate";
        // Setting the agreement flag skips the agreement panel, so the chain goes straight to the
        // update.
        PlayerPrefs.SetInt("BaoWeiJiangSi_AgreeCheck", 1);
        StartScene.Build();
        Assert.True(Player.RunUntil(() => GameObject.Find("Canvas/PreLua/Tip/Button") != null));
        Assert.StartsWith("更新版本失败。报错内容：", TextAt("Canvas/PreLua/Tip/Content"));
        Assert.Equal("重试", TextAt("Canvas/PreLua/Tip/Button/Text"));

        // Building package 1.0.1 into the served folder before Retry makes the second attempt
        // succeed, and the version label changes with it.
        PackageBuilder.Build(Application.dataPath, Path.Combine(_www, "HotUpdate"), ResDefine.DefaultPackage, "1.0.1");
        Player.Input("click Canvas/PreLua/Tip/Button");
        Assert.True(Player.RunUntil(() => luaSvrManagerNew.Instance.IsLoaded));
        Assert.Equal("1.0.1_ORBN", TextAt("Canvas/Version/VersionLabel"));
    }

    [Fact]
    public void Standalone_DevelopeAndLocalStartLua_BuildIsRefused()
    {
        // Develope and Local each start Lua, seen as a LuaEnv different from the one before. Build
        // on this standalone path logs the error line instead.
        foreach (var mode in new[] { UGUIStartGame.RUN_MODE.Develope, UGUIStartGame.RUN_MODE.Local })
        {
            var before = luaSvrManagerNew.Instance.LuaEnv;
            StartScene.BuildStandalone(mode);
            Assert.True(Player.RunUntil(() => luaSvrManagerNew.Instance.LuaEnv != before));
            Player.Reset();
        }
        StartScene.BuildStandalone(UGUIStartGame.RUN_MODE.Build);
        Player.Step(2);
        Assert.Contains(_log, l => l.Contains("错误的选项"));
    }
}
