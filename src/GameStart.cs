/*
 * Drives startup. On Awake it stores the single instance, sends version-update errors to the
 * pre-Lua tip panel and creates an empty GameObject named Singleton. Start begins the async boot
 * only if agreement is already stored; otherwise PreLuaLogic's agree button calls StartGame later.
 * The boot waits for the version update, destroys the pre-Lua panel, reads OtherInfo and awaits
 * SDK setup. It then loads the click sound, applies frame and quality settings and hands control
 * to the Lua login. Each frame pumps MsgCallManager, and pause, focus and quit events go on to Lua
 * or the network.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using network.protobuf;
using sdk;
using uGUILogic;
using Cysharp.Threading.Tasks;
using YooAsset;

public class GameStart : MonoBehaviour
{
    public static GameStart Instance;
    public VersionUpdateMono VersionUpdateMono;

    public PreLuaLogic preLuaLogic;

    bool _isInit = false;

    private static void InitializeUnity()
    {
       
        UtilTools.SetFPS(FPSLevel.Normal);
        // Keeps the screen from dimming or locking while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        QualitySettings.SetQualityLevel(1);
    }

    /// <summary>
    /// Other info，包括qq等地址
    /// </summary>
    public OtherInfo OtherInfo { get; private set; }

    public GameObject loading;
    private void Awake()
    {
        Instance = this;
        // Version-update errors are shown through the pre-Lua tip panel; an empty content hides
        // the panel and an empty btn hides its button.
        VersionUpdateMono.errorCallback += (content, btn, callback) =>
        {
            preLuaLogic.ShowPanelTipWithBtn(content, btn, callback);
        };

        loading.SetActive(false);
        InstantiateMainComponent();
        PrivacyMono.DownloadText();

    }

    public void StartGame()
    {
        StartAsync().Forget();
    }


    void Start()
    {
        // Without stored agreement the boot is left to PreLuaLogic's agree button, which calls
        // StartGame itself.
        if (!preLuaLogic.IsAgree())
        {
            return;
        }
        StartGame();
    }

    void Update()
    {
        // Runs MsgCallManager once per frame from Unity's main-thread Update.
        MsgCallManager.Run();
    }

    private void InstantiateMainComponent()
    {
        new GameObject("Singleton");
        
    }

    #region unity 游戏进入的第一个方法
    public async UniTask StartAsync()
    {
        loading.SetActive(true);
        _isInit = true;

        var sdkSO = SDKConfigSO.GetSO();


        LLog.LogGreen(string.Format("开始初始化.当前资源运行模式：{0}  当前包运行模式：{1} 当前渠道:{2},渠道ID:{3} 程序版本：{4} ",
            HotUpdate.Instance.runMode,
            sdkSO.mode,
            sdkSO.quDaoType,
            sdkSO.Current.quDaoID, ClientDefine.ProgramVersion));


        //热更流程
        VersionUpdateMono.Instance.Init();
        // Nothing below runs until the version update reports finished, so the pre-Lua panel is
        // still there to show error tips during that wait.
        await VersionUpdateMono.Instance.WaitUpdateFinish();
        //销毁自己
        Destroy(preLuaLogic.gameObject);
        // Destroy removes the object at the end of the frame; the field is nulled so no later code
        // in this class reaches the destroyed panel.
        preLuaLogic = null;

        InitOtherInfoConfig();
        //代码热更启动
        await SDKManager.getInstance().Init();
        LLog.LogGreen("资源准备完成");
        await DoGameLogic();
    }

    private void InitOtherInfoConfig()
    {
        var handle = ResManager.Instance.LoadSync_ManualRelease<TextAsset>(ResDefine.ConfigFolder + "/OtherInfo.json");
        var json = (handle.AssetObject as TextAsset).text;
        OtherInfo = JsonUtility.FromJson<OtherInfo>(json);
        // The handle is released right after parsing; OtherInfo keeps only the parsed fields.
        handle.Dispose();
    }

    //走游戏登陆逻辑
    async UniTask<bool> DoGameLogic()
    {
        var clickSoundHandle = ResManager.Instance.LoadSync_ManualRelease<AudioClip>(ResDefine.EffectSoundFolder + "/click.mp3");
        // The handle comes from a synchronous load, so this await returns once that load has
        // finished.
        await clickSoundHandle;
        UIEventListener.SetPlaySound(clickSoundHandle.AssetObject as AudioClip);

        
        LLog.LogGreen("InitializeUnity初始化");
        InitializeUnity();      

        LLog.LogGreen("Lua初始化");
        luaSvrManagerNew.Instance.initialize();
        
        LLog.LogGreen("开始走登录账号逻辑");
        loading.SetActive(false);
        luaSvrManagerNew.Instance.DoLuaLoginLogic();
        return true;
    }
    #endregion

    #region 生命周期方法

    void OnApplicationPause(bool pause)//lua
    {

        luaSvrManagerNew.Instance.CallLuaOnApplicationPause(pause);

    }
    private void OnApplicationFocus(bool focus)
    {

        luaSvrManagerNew.Instance.CallLuaOnApplicationFocus(focus);
    }

    void OnApplicationQuit()
    {
        ClientNetwork.Instance.CloseSocket();

        // Any crash reports Unity holds are written to the error log before exit.
        foreach (var report in CrashReport.reports)
        {
            Debug.LogError(report.text);
        }
    }

    #endregion

}
