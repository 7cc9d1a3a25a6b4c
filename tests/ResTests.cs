/*
 * Provides the shared setup for player tests, then checks resource loading, HTTP, gray materials,
 * Lua helpers, channel reports and the node graph. ResKit gives each test a temporary copy of the
 * repo's Assets/ as the player's data path, builds a build-in package into its streaming assets
 * and opens that package offline. CaptureLog collects log lines for assertions. TestServer is an
 * HTTP server that handles one request per connection on a loopback port, and the Lua tests use it
 * too. Tests in the "Player" collection share static player state, so each starts with FreshPlayer
 * and ends by clearing the data path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;
using TestNode;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using YooAsset;

/// <summary>
/// Fresh player state, package folders built from a copy of Assets/, and a static HTTP server on a loopback port.
/// </summary>
internal static class ResKit
{
    /// <summary>
    /// A fresh persistent folder and a copy of Assets/ (with extra files: path under Assets, text) as the player's data path;
    /// Dispose of the test puts the data path back.
    /// </summary>
    public static void FreshPlayer(params (string path, string text)[] extra)
    {
        // A new GUID folder on every call keeps copies made by different tests apart.
        string dir = Path.Combine(Path.GetTempPath(), "restest_" + Guid.NewGuid().ToString("N"));
        // The player reads its data and persistent paths from these variables. Persistent data
        // goes into a subfolder of the same temporary folder.
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", CopyAssets(RepoAssets(), dir, true, extra));
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(dir, "PersistentData"));
        Player.Reset();
        // A quit in an earlier test leaves the singletons refusing to come back.
        typeof(SingletonMono<ResManager>).GetField("_isQuit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        // Clears GrayCtrl's cached material, so a test can wait for it to be loaded again from the
        // new package.
        GrayCtrl._grayMat = null;
    }

    public static void RestoreDataPath()
    {
        // Only the data path is cleared; the next FreshPlayer sets both variables again.
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", null);
    }

    private static string RepoAssets()
    {
        // Walks up from the working directory to the first folder that holds Assets/, and throws
        // once it passes the filesystem root without finding one.
        for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
        {
            if (Directory.Exists(Path.Combine(dir.FullName, "Assets")))
                return Path.Combine(dir.FullName, "Assets");
        }
        throw new DirectoryNotFoundException("Assets");
    }

    /// <summary>
    /// A copy of an Assets/ folder (without StreamingAssets) under dir, with extra files; returns the copy.
    /// </summary>
    public static string CopyAssets(string source, string dir, bool withResources, params (string path, string text)[] extra)
    {
        string target = Path.Combine(dir, "Assets");
        foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            // Separators are normalised so the prefix checks below also work with Windows paths.
            string relative = Path.GetRelativePath(source, file).Replace('\\', '/');
            // StreamingAssets is skipped, so the copy holds only the package BuildBuildin writes
            // there. Resources/ is skipped only when withResources is false.
            if (relative.StartsWith("StreamingAssets/") || (!withResources && relative.StartsWith("Resources/")))
                continue;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(target, relative)));
            File.Copy(file, Path.Combine(target, relative));
        }
        // Extra files are written after the copy, so an extra file with a copied file's path
        // replaces it.
        foreach (var (path, text) in extra)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(target, path)));
            File.WriteAllText(Path.Combine(target, path), text);
        }
        return target;
    }

    /// <summary>
    /// The build-in package (version 1.0.0) of the player's Assets/, which offline and host modes start from.
    /// </summary>
    public static void BuildBuildin()
    {
        // Each call writes into the same folder, so a rebuild replaces the package that
        // InitOffline opens.
        string dir = Path.Combine(Application.streamingAssetsPath, "YooAssets", ResDefine.DefaultPackage);
        PackageBuilder.Build(Application.dataPath, dir, ResDefine.DefaultPackage, "1.0.0");
    }

    public static void InitOffline()
    {
        // Resetting first lets InitOffline run a second time within one test, after a rebuild.
        ResManager.Instance.ResetPackage();
        var op = ResManager.Instance.DefaultPackage.InitializeAsync(new OfflinePlayModeParameters());
        Assert.True(Player.RunUntil(() => op.IsDone));
        Assert.Equal(EOperationStatus.Succeed, op.Status);
    }

    public static List<string> CaptureLog()
    {
        var lines = new List<string>();
        // Only the message text is kept; the stack trace and log type are dropped.
        Application.logMessageReceived += (condition, stackTrace, type) => lines.Add(condition);
        return lines;
    }
}

/// <summary>
/// A small HTTP/1.1 server on a loopback port (any Host header): serves the files under Root (GET), echoes a POST body sent to /post, and
/// keeps the request lines.
/// </summary>
internal sealed class TestServer : IDisposable
{
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    public readonly string Root;
    public readonly string Url;
    public readonly int Port;
    public readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

    public TestServer(string root)
    {
        Root = root;
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        Url = $"http://127.0.0.1:{Port}";
        Task.Run(Loop);
    }

    /// <summary>
    /// Accepts connections until Stop makes AcceptTcpClientAsync throw, which ends the loop. Each
    /// connection is served on its own task, so one request does not hold up the next accept.
    /// </summary>
    private async Task Loop()
    {
        while (true)
        {
            TcpClient client;
            try
            {
                client = await _listener.AcceptTcpClientAsync();
            }
            catch
            {
                return;
            }
            _ = Task.Run(() => Serve(client));
        }
    }

    private void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            // The request line splits as "METHOD path version": [0] is the method and [1] is the
            // path with any query.
            string[] requestLine = reader.ReadLine().Split(' ');
            int length = 0;
            for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine())
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line.Substring(15).Trim());
            }
            // The reader is ASCII, so one char is one byte and Content-Length also counts chars.
            // The loop repeats because Read may return fewer chars than asked.
            var form = new char[length];
            for (int read = 0; read < length;)
                read += reader.Read(form, read, length - read);
            // The query is dropped and escapes are decoded before logging and file lookup, so
            // "/a%20b.txt?x=1" becomes "/a b.txt".
            string path = Uri.UnescapeDataString(requestLine[1].Split('?')[0]);
            Requests.Enqueue(requestLine[0] + " " + path);
            string status = "200 OK";
            byte[] body;
            string file = Path.Combine(Root, path.TrimStart('/'));
            // A POST to /post takes priority over any file of that name. Any other path with no
            // file under Root gets 404 and a short text body.
            if (requestLine[0] == "POST" && path == "/post")
            {
                body = Encoding.UTF8.GetBytes("echo:" + new string(form));
            }
            else if (File.Exists(file))
            {
                body = File.ReadAllBytes(file);
            }
            else
            {
                status = "404 Not Found";
                body = Encoding.UTF8.GetBytes("not found");
            }
            // With Connection: close, and with the using blocks closing the socket, each
            // connection carries exactly one request.
            stream.Write(Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
            stream.Write(body);
        }
    }

    public void Dispose()
    {
        _listener.Stop();
    }
}

[Collection("Player")]
public class ResTests : IDisposable
{
    public void Dispose()
    {
        ResKit.RestoreDataPath();
    }

    [Fact]
    public void ResManager_OfflinePackage_LoadsConfigsRawFilesAndScenes()
    {
        ResKit.FreshPlayer(("Scenes/Battle.unity", ""));
        ResKit.BuildBuildin();
        ResKit.InitOffline();
        var res = ResManager.Instance;
        var log = ResKit.CaptureLog();
        string config = ResDefine.ConfigFolder + "/OtherInfo.json";

        var handle = res.LoadConfig_ManualRelease(config);
        Assert.True(handle.IsDone);
        Assert.Contains("\"QQ\"", (handle.AssetObject as TextAsset).text);
        // Disposing the manual handle releases the asset, which leaves AssetObject null.
        handle.Dispose();
        Assert.Null(handle.AssetObject);

        var first = res.LoadAsync_AutoRelease<TextAsset>(config, default);
        Assert.True(Player.RunUntil(() => first.Status != UniTaskStatus.Pending));
        var second = res.LoadAsync_AutoRelease<TextAsset>(config, default);
        Assert.True(Player.RunUntil(() => second.Status != UniTaskStatus.Pending));
        // Two auto-release loads of the same path must return the same TextAsset object.
        Assert.Same(first.GetAwaiter().GetResult(), second.GetAwaiter().GetResult());
        // A new package (as after a hot update) loads the cached path again, from its own files.
        File.WriteAllText(Path.Combine(Application.dataPath, "Res/Config/OtherInfo.json"), "{\"QQ\":\"2\"}");
        ResKit.BuildBuildin();
        ResKit.InitOffline();
        var third = res.LoadAsync_AutoRelease<TextAsset>(config, default);
        Assert.True(Player.RunUntil(() => third.Status != UniTaskStatus.Pending));
        Assert.Equal("{\"QQ\":\"2\"}", third.GetAwaiter().GetResult().text);
        // The path is released twice; the second release must log the message checked below.
        res.ReleaseRes(config);
        res.ReleaseRes(config);
        Assert.Contains(log, l => l.Contains("尝试释放的资源不存在." + config));

        AudioClip clip = null;
        res.LoadAsyncWithCallback_AutoRelease<AudioClip>(ResDefine.EffectSoundFolder + "/click.mp3", c => clip = c, default);
        Assert.True(Player.RunUntil(() => clip != null));

        // LoadLuaFileBytes must return the file's raw bytes, which are compared with the rewritten
        // source.
        byte[] raw = res.LoadLuaFileBytes(config);
        Assert.Equal(File.ReadAllBytes(Path.Combine(Application.dataPath, "Res/Config/OtherInfo.json")), raw);

        var progress = new List<float>();
        bool loaded = false;
        // Battle.unity is the empty scene FreshPlayer added. Progress values are collected, and
        // the last must be higher than the first.
        res.LoadScene("Assets/Scenes/Battle", LoadSceneMode.Additive, true, progress.Add, () => loaded = true).Forget();
        Assert.True(Player.RunUntil(() => loaded));
        Assert.NotEmpty(progress);
        Assert.True(progress[progress.Count - 1] > progress[0]);
        res.UnloadScene("Assets/Scenes/Battle");
    }

    [Fact]
    public void HttpWrapper_GetPostTextureAndError()
    {
        ResKit.FreshPlayer();
        string root = Path.Combine(Path.GetTempPath(), "reshttp_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        File.WriteAllText(Path.Combine(root, "hello.txt"), "hello");
        File.Copy(Path.Combine(Application.dataPath, "Res/UIAtlas/white.png"), Path.Combine(root, "white.png"));
        using var server = new TestServer(root);

        var results = new List<HttpResult>();
        // Seven requests are made: a GET, two POSTs (one from a dictionary, one built with
        // AddField), a texture, a GET and a POST to a missing file, and one GET whose wrapper is
        // disposed right after.
        HttpWrapper.Create(server.Url + "/hello.txt", results.Add).Get();
        HttpWrapper.Create(server.Url + "/post", results.Add).Post(new Dictionary<string, string> { { "a", "1" } });
        var form = HttpWrapper.Create(server.Url + "/post", results.Add);
        form.AddField("b", "2");
        form.Post();
        HttpWrapper.Create(server.Url + "/white.png", results.Add).GetTexture();
        HttpWrapper.Create(server.Url + "/none.txt", results.Add).Get();
        HttpWrapper.Create(server.Url + "/none.txt", results.Add).Post(new Dictionary<string, string> { { "c", "3" } });
        var disposed = HttpWrapper.Create(server.Url + "/hello.txt", results.Add);
        disposed.Get();
        disposed.Dispose();
        // The server must log all seven requests while only six callbacks arrive. The five extra
        // frames give a late seventh callback time to show up before the count is checked.
        Assert.True(Player.RunUntil(() => results.Count >= 6 && server.Requests.Count >= 7));
        Player.Step(5);

        Assert.Equal(6, results.Count);
        Assert.Contains(results, r => r.state == HttpResultState.Finished && r.text == "hello");
        Assert.Contains(results, r => r.state == HttpResultState.Finished && r.text == "echo:a=1");
        Assert.Contains(results, r => r.state == HttpResultState.Finished && r.text == "echo:b=2");
        // The texture must be 1 pixel wide, the size of white.png, and a sprite must be made from
        // it.
        Assert.Contains(results, r => r.state == HttpResultState.Finished && r.texture != null && r.texture.width == 1 && r.sprite != null);
        Assert.Equal(2, results.FindAll(r => r.state == HttpResultState.Error && r.error.Contains("404")).Count);
    }

    [Fact]
    public void GrayCtrl_LoadsGrayMaterialAndSwitches()
    {
        ResKit.FreshPlayer();
        ResKit.BuildBuildin();
        ResKit.InitOffline();
        var image = new GameObject("Icon").AddComponent<Image>();
        var gray = image.gameObject.AddComponent<GrayCtrl>();
        // GrayCtrl loads the shared material asynchronously; waiting for it works only because
        // FreshPlayer cleared the cache.
        Assert.True(Player.RunUntil(() => GrayCtrl._grayMat != null));
        // Enabling must swap in the shared gray material, and disabling must restore the material
        // kept in originalMat.
        gray.SetGrayEnable(true);
        Assert.Same(GrayCtrl._grayMat, image.material);
        gray.SetGrayEnable(false);
        Assert.Same(gray.originalMat, image.material);
    }

    [Fact]
    public void LuaHelper_SetSpriteFromAtlasAndTweenValue()
    {
        ResKit.FreshPlayer();
        ResKit.BuildBuildin();
        ResKit.InitOffline();
        var image = new GameObject("Icon").AddComponent<Image>();
        // The atlas sprite arrives asynchronously, so the test waits for it.
        image.SetSprite("white");
        Assert.True(Player.RunUntil(() => image.sprite != null));

        var slider = new GameObject("Slider").AddComponent<Slider>();
        // TweenValue moves the slider to 1 over 0.5 seconds, and 40 stepped frames must finish the
        // tween.
        slider.TweenValue(1f, 0.5f);
        Player.Step(40);
        Assert.Equal(1f, slider.value);
        Assert.False(string.IsNullOrEmpty(LuaHelper.GetDeviceUniqueIdentifier()));
    }

    [Fact]
    public void LuaHelper_ChannelReports_GoOnlyToTheConfiguredChannelOnAndroid()
    {
        // The platform is set before FreshPlayer and cleared in finally along with the channel, so
        // other tests run on the default platform.
        Environment.SetEnvironmentVariable("UNITY_PLATFORM", "Android");
        ResKit.FreshPlayer();
        var so = SDKConfigSO.GetSO();
        // The channel lives on the shared ScriptableObject, so its value is saved here and
        // restored in finally.
        var channel = so.quDaoType;
        try
        {
            var log = ResKit.CaptureLog();
            so.quDaoType = QuDaoType.KuaiShou;
            LuaHelper.PurchaseCall("gem", "Gem", "g1", 6);
            LuaHelper.RegisterSucc();
            // With KuaiShou selected, both the purchase (amount 6) and the registration must
            // produce KuaiShou SDK log lines.
            Assert.Contains(log, l => l.Contains("SDKKuaishou_OnPay") && l.Contains("6"));
            Assert.Contains(log, l => l.Contains("SDKKuaishou_OnRegister"));

            log.Clear();
            so.quDaoType = QuDaoType.Official;
            LuaHelper.PurchaseCall("gem", "Gem", "g1", 6);
            LuaHelper.RegisterSucc();
            // With Official selected, neither call may produce an AndroidJavaObject log line.
            Assert.DoesNotContain(log, l => l.Contains("AndroidJavaObject"));
        }
        finally
        {
            so.quDaoType = channel;
            Environment.SetEnvironmentVariable("UNITY_PLATFORM", null);
        }
    }

    [Fact]
    public void NodeGraphic_DrawsAddsAndPlacesNodes()
    {
        ResKit.FreshPlayer();
        var prefab = new GameObject("Node", typeof(RectTransform), typeof(Image));
        ((RectTransform)prefab.transform).sizeDelta = new Vector2(100, 100);
        new GameObject("childrenPos", typeof(RectTransform)).transform.SetParent(prefab.transform, false);
        new GameObject("Name", typeof(RectTransform), typeof(Text)).transform.SetParent(prefab.transform, false);
        var tree = new GameObject("Tree", typeof(RectTransform));
        // The tree stays inactive until prefab and gray are set on NodeGraphic.
        tree.SetActive(false);
        var graphic = tree.AddComponent<NodeGraphic>();
        graphic.prefab = prefab;
        graphic.gray = new Material(Shader.Find("UI/Gray"));
        tree.SetActive(true);

        // After Draw and one Add to the root, the root must have three children.
        graphic.Draw();
        graphic.Add(graphic.startNode);
        graphic.RefreshPos();

        var children = graphic.startNode.GetChildrenNodes();
        Assert.Equal(3, children.Count);
        var ys = children.ConvertAll(n => n.GetComponent<RectTransform>().anchoredPosition.y);
        // The expected positions step down by 100 from 50, the same 100 given to the prefab's
        // height.
        Assert.Equal(new List<float> { 50f, -50f, -150f }, ys);

        // A grandchild is placed by its parent only: the root's two children keep the places of two.
        graphic.Draw();
        graphic.Add(graphic.startNode.GetChildrenNodes()[0]);
        graphic.RefreshPos();
        ys = graphic.startNode.GetChildrenNodes().ConvertAll(n => n.GetComponent<RectTransform>().anchoredPosition.y);
        Assert.Equal(new List<float> { -50f, -150f, -50f }, ys);
    }
}
