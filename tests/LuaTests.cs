/*
 * Drives the game's Lua layer the way the player starts it, and checks each binding from both the
 * C# side and the Lua side. Every test that needs Lua calls StartLua, which builds a fresh copy of
 * Assets/, packages it, opens the package offline and initialises the manager singleton, in that
 * order. The LuaEnv it returns is kept in env. Scripts run through DoString, and their results
 * come back as object arrays or through env.Global, while C# objects are handed to Lua with
 * Global.Set. Dispose clears the data-path override that ResKit.FreshPlayer set, so the next test
 * in the shared "Player" collection starts clean.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using XLua;
using Xunit;

/// <summary>
/// Lua as the program starts it: luaSvrManagerNew.Instance.initialize() on the offline package built from Assets/.
/// </summary>
[Collection("Player")]
public class LuaTests : IDisposable
{
    /// <summary>
    /// Set by StartLua; a test that never calls it leaves this null.
    /// </summary>
    private LuaEnv env;

    /// <summary>
    /// Each step reads what the step before it wrote. FreshPlayer sets the data path that
    /// BuildBuildin packages, and InitOffline opens that package and asserts success before the
    /// manager is initialised.
    /// </summary>
    private LuaEnv StartLua()
    {
        ResKit.FreshPlayer();
        ResKit.BuildBuildin();
        ResKit.InitOffline();
        luaSvrManagerNew.Instance.initialize();
        env = luaSvrManagerNew.Instance.LuaEnv;
        return env;
    }

    public void Dispose()
    {
        ResKit.RestoreDataPath();
    }

    [Fact]
    public void Login_FromPackage_RunsMainAndMarksLoaded()
    {
        StartLua();
        var log = ResKit.CaptureLog();
        // IsLoaded is cleared first, so the assertion below can only pass if DoLuaLoginLogic sets
        // it.
        luaSvrManagerNew.Instance.IsLoaded = false;

        luaSvrManagerNew.Instance.DoLuaLoginLogic();

        Assert.True(luaSvrManagerNew.Instance.IsLoaded);
        Assert.Contains("Lua登录逻辑开始", log);
        // Beyond the log line, this checks a global the login's Lua code leaves behind.
        Assert.NotNull(env.Global.Get<LuaFunction>("ERR_HANDLER"));
    }

    [Fact]
    public void Login_WithoutInitialize_LogsError()
    {
        var log = ResKit.CaptureLog();
        // A manager made with new is never initialised. The call must log its error rather than
        // throw, because a throw would fail the test before the assertion.
        new luaSvrManagerNew().DoLuaLoginLogic();
        Assert.Contains("no do lua Login", log);
    }

    [Fact]
    public void LuaMonoBehaviour_BindsModule_PrintsMissing_AndSpecialEventTakesOver()
    {
        StartLua();
        luaSvrManagerNew.Instance.DoLuaLoginLogic();
        var log = ResKit.CaptureLog();
        // The preloaded module returns a function that stores its argument in the global bound, so
        // the test can see what loadLuaScript passes to the bound script.
        env.DoString("package.preload['UI.Bound'] = function() return function(obj) bound = obj end end");
        var mb = new GameObject("LuaObj").AddComponent<luaMonoBehaviour>();
        env.Global.Set("mb", mb);

        // through the wrap: bindScript setter and getter, loadLuaScript
        object[] r = env.DoString("mb.bindScript = 'UI.Bound'; mb:loadLuaScript(); return mb.bindScript, bound");
        Assert.Equal("UI.Bound", mb.bindScript);
        Assert.Equal("UI.Bound", r[0]);
        Assert.Same(mb, r[1]);

        // The same component is rebound to a module nobody defined, and exactly one error line
        // must appear.
        mb.bindScript = "UI.Missing";
        mb.loadLuaScript();
        string err = Assert.Single(log, l => l.StartsWith("do local lua file err:"));
        Assert.Contains("module 'UI.Missing' not found", err);

        // bound is cleared so the next assertion proves the function ran again with a
        // SpecialUnityEventBase2 on the object, which must also receive the component as luaSelf.
        env.DoString("bound = nil");
        var special = mb.gameObject.AddComponent<SpecialUnityEventBase2>();
        mb.bindScript = "UI.Bound";
        mb.loadLuaScript();
        Assert.Same(mb, special.luaSelf);
        Assert.Same(mb, env.Global.Get<luaMonoBehaviour>("bound"));
    }

    [Fact]
    public void LuaComponentMgr_ForwardsLifecycle_AndCatchesUpLateComponents()
    {
        StartLua();
        // Each table appends "name:event" to the global calls list when a lifecycle method runs,
        // so the order of every forwarded call can be compared as one string.
        object[] comps = env.DoString(@"
            calls = {}
            local function comp(name)
                local t = { name = name }
                for _, ev in ipairs({ 'Awake', 'OnEnable', 'OnDisable', 'OnDestroy' }) do
                    t[ev] = function(self) calls[#calls + 1] = self.name .. ':' .. ev end
                end
                return t
            end
            return comp('a'), comp('b'), comp('c')");
        var go = new GameObject("Comps");
        // The object starts inactive, so a is added before any enable. b is added while the object
        // is active and c after it is inactive again, giving the three cases the expected string
        // covers.
        go.SetActive(false);
        var mgr = LuaComponentMgr.CreateOrGet(go);
        mgr.AddLuaComponent(1, (LuaTable)comps[0]);
        go.SetActive(true);
        mgr.AddLuaComponent(2, (LuaTable)comps[1]);
        go.SetActive(false);
        mgr.AddLuaComponent(3, (LuaTable)comps[2]);
        Assert.Same(comps[1], mgr.GetLuaComponentSelf(2));
        UnityEngine.Object.DestroyImmediate(go);

        string calls = string.Join(" ", env.Global.Get<string[]>("calls"));
        // Reading the string: a's Awake and OnEnable come first, and b gets both when added. Both
        // then get OnDisable. c is caught up with Awake, OnEnable and OnDisable at once, and
        // OnDestroy reaches all three in the order they were added.
        Assert.Equal("a:Awake a:OnEnable b:Awake b:OnEnable a:OnDisable b:OnDisable c:Awake c:OnEnable c:OnDisable " +
                     "a:OnDestroy b:OnDestroy c:OnDestroy", calls);
    }

    [Fact]
    public void LuaSvrManagerNewWrap_FromLua()
    {
        StartLua();
        // Lua toggles IsLoaded through the wrap and returns each property, so the generated
        // getters and setters are checked in both directions. LuaProtoDefTbl is expected to be
        // null after initialize alone.
        object[] r = env.DoString(@"
            local m = CS.luaSvrManagerNew.getInstance()
            m.IsLoaded = false
            local before = m.IsLoaded
            m.IsLoaded = true
            return before, m.IsLoaded, m.LuaEnv, m.LuaProtoDefTbl, CS.luaSvrManagerNew.Instance == m, m");
        Assert.Equal(false, r[0]);
        Assert.Equal(true, r[1]);
        Assert.Same(env, r[2]);
        Assert.Null(r[3]);
        Assert.Equal(true, r[4]);
        Assert.Same(luaSvrManagerNew.Instance, r[5]);
        Assert.True(luaSvrManagerNew.Instance.IsLoaded);
    }

    [Fact]
    public void ObjectCCallbackWrap_FromLua()
    {
        StartLua();
        object[] r = env.DoString(@"
            local T = CS.object_c.ObjectCCallback
            local cb = T()
            cb._payCallBack = function(p, t, u, receipt) paid = table.concat({ p, t, u, receipt }, ',') end
            cb:BuyItem_AppStore_Callback('prod', 'trans', 'user', 'receipt')
            T._deviceUUID = 'uuid-1'
            return paid, T._IDFA, T._deviceUUID, cb._payCallBack ~= nil");
        // The static UUID is reset before the assertions, so a failing check cannot leave it set
        // for later tests.
        object_c.ObjectCCallback._deviceUUID = null;
        Assert.Equal("prod,trans,user,receipt", r[0]);
        Assert.Null(r[1]);
        Assert.Equal("uuid-1", r[2]);
        Assert.Equal(true, r[3]);
    }

    [Fact]
    public void ClientNetworkWrap_FromLua_ConnectsAndSends()
    {
        StartLua();
        // Port 0 lets the OS pick a free loopback port, which is passed to Lua as the global port.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        try
        {
            env.Global.Set("port", ((IPEndPoint)server.LocalEndpoint).Port);
            env.DoString(@"
                net = CS.network.protobuf.ClientNetwork.Instance
                net:Init()
                net.socketConnectCallback = function(ok, err) connected = ok end
                net.onException = function(msg) failed = msg end
                net:Connect('127.0.0.1', port)");
            using TcpClient peer = server.AcceptTcpClient();
            // The connect callback arrives asynchronously, so frames are pumped until Lua's
            // connected global is set.
            Assert.True(Player.RunUntil(() => env.Global.Get<object>("connected") != null));
            Assert.Equal(true, env.DoString("return connected, net:IsConnected()")[1]);

            env.DoString("net:SendFromCS(CS.ProtoID.cs_common_heartbeat, CS.network.cs_common_heartbeat())");
            // The timeout keeps Read from hanging if the heartbeat never arrives. Any byte read
            // shows the send reached the socket.
            peer.ReceiveTimeout = 5000;
            byte[] buffer = new byte[64];
            Assert.True(peer.GetStream().Read(buffer, 0, buffer.Length) > 0);

            object[] r = env.DoString("CS.network.protobuf.ClientNetwork._bLoginOut = true; return CS.network.protobuf.ClientNetwork._bLoginOut, net.socketConnectCallback ~= nil");
            Assert.Equal(true, r[0]);
            Assert.Equal(true, r[1]);
            env.DoString("net:CloseSocket()");
        }
        finally
        {
            // _bLoginOut is static, so it is reset here even when an assertion throws.
            network.protobuf.ClientNetwork._bLoginOut = false;
            server.Stop();
        }
    }

    [Fact]
    public void Reflection_StaticInstanceOverloadsAndDelegates()
    {
        StartLua();
        var log = ResKit.CaptureLog();
        var button = new GameObject("LuaButton").AddComponent<Button>();
        env.Global.Set("button", button);

        // Covers a static call, a constructor, an instance method, two overloads of Mathf.Max
        // (integer and floating arguments), and a Lua function added as a button listener.
        object[] r = env.DoString(@"
            CS.LLog.LogGreen('green from lua')
            local go = CS.UnityEngine.GameObject('FromLua')
            go:SetActive(false)
            button.onClick:AddListener(function() clicks = (clicks or 0) + 1 end)
            return go, go.activeSelf, go.name, CS.UnityEngine.Mathf.Max(2, 7), CS.UnityEngine.Mathf.Max(1.5, 0.5)");
        Assert.Contains(log, l => l.Contains("green from lua"));
        Assert.Equal("FromLua", ((GameObject)r[0]).name);
        Assert.Equal(false, r[1]);
        Assert.Equal("FromLua", r[2]);
        // Lua numbers may come back as long or double, so Convert normalises them before
        // comparing.
        Assert.Equal(7L, Convert.ToInt64(r[3]));
        Assert.Equal(1.5, Convert.ToDouble(r[4]));

        // The simulated click must run the Lua listener exactly once.
        Player.Input("click LuaButton");
        Assert.Equal(1L, env.Global.Get<long>("clicks"));
    }

    [Fact]
    public void HttpWrapper_PostsALuaTable()
    {
        StartLua();
        using var server = new TestServer(Path.GetTempPath());
        // The server echoes POST /post bodies with an "echo:" prefix. Field order in the form body
        // is not fixed, so each pair is checked with Contains.
        env.Global.Set("url", server.Url + "/post");

        env.DoString(@"
            local http = CS.HttpWrapper.Create(url, function(res) answer = res.text end)
            http:Post({ name = 'lua', zone = '1' })");

        Assert.True(Player.RunUntil(() => env.Global.Get<string>("answer") != null));
        string answer = env.Global.Get<string>("answer");
        Assert.StartsWith("echo:", answer);
        Assert.Contains("name=lua", answer);
        Assert.Contains("zone=1", answer);
    }

    [Fact]
    public void DOTweenExtension_FromTheMap()
    {
        StartLua();
        var outline = new GameObject("Outlined").AddComponent<Outline>();
        outline.effectColor = Color.black;
        env.Global.Set("outline", outline);

        env.DoString("tween = outline:DOFade(0, 0.5)");
        // Forty stepped frames must carry the 0.5-second fade to its end; alpha is compared to
        // three decimals.
        Player.Step(40);

        Assert.Equal(0f, outline.effectColor.a, 3);
    }

    [Fact]
    public void PauseAndFocus_ReachLuaWhenDefined()
    {
        StartLua();
        // This call comes before the Lua handlers exist and must pass silently. The later calls
        // then reach the defined functions.
        luaSvrManagerNew.Instance.CallLuaOnApplicationPause(true);
        env.DoString("function OnApplicationPause(p) paused = p end function OnApplicationFocus(f) focused = f end");

        luaSvrManagerNew.Instance.CallLuaOnApplicationPause(true);
        luaSvrManagerNew.Instance.CallLuaOnApplicationFocus(false);

        Assert.Equal(true, env.Global.Get<object>("paused"));
        Assert.Equal(false, env.Global.Get<object>("focused"));
    }
}
