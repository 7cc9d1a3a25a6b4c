/*
 * Shows the hot update's progress and version label, and turns its events into prompts. Init must
 * run first to hook the handlers onto HotUpdate.Instance. WaitUpdateFinish then starts the update
 * and polls every two frames until the Finish state sets _isWholeUpdateFinish, which only that
 * handler does. Failures and tips go through errorCallback as a message, a button text and an
 * action. A major-version mismatch leads to opening a channel download page and then quitting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.Networking;

using UnityEngine.UI;
using XLua;
using YooAsset;

[LuaCallCSharp(GenFlag.None)]
public class VersionUpdateMono : MonoBehaviour
{
    /// <summary>
    /// Filled by JsonUtility from the general config JSON, with fields matched to JSON keys by
    /// name.
    /// </summary>
    class GeneralJsonConfig
    {
        public string officialApkDownload;
        public string douYinApkDownload;
        public string kuaiShouApkDownload;
    }

    [SerializeField,Header("版本文本")]
    private Text _verionLabel;
 
    [SerializeField,Header("下载进度条")]
    private Slider _downloadSlider;
    
    [SerializeField,Header("下载进度文本")]
    private Text _downloadText;
    
    private bool _isWholeUpdateFinish;
    private bool _isProcess;

    public static VersionUpdateMono Instance;
    private const float B2MB = 1024f * 1024f;
    /// <summary>
    /// Short codes appended to the version label; an enum value missing from these maps falls back
    /// to its integer value.
    /// </summary>
    private static Dictionary<QuDaoType, string> quDaoStr = new Dictionary<QuDaoType, string>()
    {
        { QuDaoType.Official, "O" },
        { QuDaoType.DouYin, "D" },
        { QuDaoType.KuaiShou, "K" },
    };
    private static Dictionary<SDKManagerUrlMode, string> modeStr = new Dictionary<SDKManagerUrlMode, string>()
    {
        { SDKManagerUrlMode.Release, "R" },
        { SDKManagerUrlMode.Debug, "D" },
    };
    private static Dictionary<HotUpdate.RUN_MODE, string> runModeStr = new Dictionary<HotUpdate.RUN_MODE, string>()
    {
        { HotUpdate.RUN_MODE.Local, "R" },
        { HotUpdate.RUN_MODE.Build, "B" },
        { HotUpdate.RUN_MODE.Develope, "b" },
    };


    private static Dictionary<SpecialVersion, string> versionStrDict = new()
    {
        { SpecialVersion.Normal, "N" }
    };
    
    private void Awake()
    {
        // Instance holds the most recently awoken component.
        Instance = this;
        // The program version is shown until the Finish state replaces it with the full version.
        UpdateVersion(VersionInfo.programVersion.ToString());
    }

    private void UpdateVersion(string versionStr)
    {
        var sdkSO = SDKConfigSO.GetSO();
        // The label is the version, an underscore, then one code each for channel, URL mode, run
        // mode and special version. Program version 3 with Official, Release, Build and Normal
        // gives 3_ORBN.
        versionStr += "_";

        string tempStr = null;
        quDaoStr.TryGetValue(sdkSO.quDaoType, out tempStr);
        if (string.IsNullOrEmpty(tempStr))
        {
            tempStr = ((int)sdkSO.quDaoType).ToString();
        }

        versionStr += tempStr;
        
        tempStr = null;
        modeStr.TryGetValue(sdkSO.mode, out tempStr);
        if (string.IsNullOrEmpty(tempStr))
        {
            tempStr = ((int)sdkSO.mode).ToString();
        }
        
        versionStr += tempStr;
        
        tempStr = null;
        runModeStr.TryGetValue(sdkSO.runMode, out tempStr);
        if (string.IsNullOrEmpty(tempStr))
        {
            tempStr = ((int)sdkSO.runMode).ToString();
        }
        
        versionStr += tempStr;

        tempStr = null;
        versionStrDict.TryGetValue(sdkSO.specialVersion, out tempStr);
        if (string.IsNullOrEmpty(tempStr))
        {
            tempStr = ((int)sdkSO.specialVersion).ToString();
        }

        versionStr += tempStr;

        _verionLabel.text = versionStr;
    }

    public Action<string,string,Action> errorCallback;
    public void Init()
    {
        RegisterHotUpdateEvent();
    }

    public async UniTask WaitUpdateFinish()
    {
        TryUpdate();
        // Without Init, no handler ever sets this flag, so the loop never ends.
        while (!_isWholeUpdateFinish)
        {
            await UniTask.DelayFrame(2);
        }
    }

    private void TryUpdate()
    {
        _isProcess = true;
        HotUpdate.Instance.TryUpdate().Forget();
    }

    private void RegisterHotUpdateEvent()
    {
        var hotUpdate = HotUpdate.Instance;
        hotUpdate.onProgressChanged += HotUpdateOnProgressChanged;
        hotUpdate.isVersionCorrect += IsVersionCorrect;
        hotUpdate.waitCanDownload += WaitCanDownload;
        hotUpdate.OnDownloadErrorCallback += OnDownloadErrorCallback;
        hotUpdate.OnDownloadProgressCallback += OnDownloadProgressCallback;
    }

    private void OnDownloadErrorCallback(string fileName, string error)
    {
        LLog.LogRed($"下载资源失败.文件：{fileName}.  报错信息:{error}");
        // Cancels the whole update before offering a retry, and the retry restarts it through
        // TryUpdate.
        HotUpdate.Instance.CancelAll();
        errorCallback?.Invoke("下载失败，请检查网络是否正常", "重试", TryAgain);
    }
 

    private void OnDownloadProgressCallback(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes,
        long currentDownloadBytes)
    {
        // B2MB is bytes per mebibyte, so 5242880 bytes show as 5.00.
        var currentMb = (currentDownloadBytes / B2MB).ToString("0.00");
        var totalMb = (totalDownloadBytes / B2MB).ToString("0.00");
        
        // This is the fraction for the slider: 2 MB of 8 MB gives 0.25. The cast keeps the
        // division in floating point.
        var progress = currentDownloadBytes / (float)totalDownloadBytes;
    
        // The slider's parent is shown on each progress report and hidden again on Finish.
        _downloadSlider.transform.parent.gameObject.SetActive(true);
        _downloadSlider.value = progress;
        _downloadText.text = $"下载中。{currentMb}MB / {totalMb}MB";
    }

    private bool WaitCanDownload(long downloadSize)
    {
        var netType = GetCurrentNetworkType();
        // Only a carrier network with _canDownloadWhenNotWIFI set to false blocks the download.
        // GetCurrentNetworkType reports a carrier network every time, so the field alone decides.
        if (netType == NetworkReachability.ReachableViaCarrierDataNetwork && !_canDownloadWhenNotWIFI)
        {
            return false;
        }

        return true;
    }
    
    bool _canDownloadWhenNotWIFI = true;

    private bool IsVersionCorrect(string version)
    {
        // Only the major part, the text before the first dot, is compared: 3.1.7 matches
        // programVersion 3. int.Parse throws if that part is not an integer.
        var isVersionCorrect = int.Parse(version.Split('.')[0]) == VersionInfo.programVersion;
        if (!isVersionCorrect)
        {
            errorCallback?.Invoke("请下载最新版本再进入游戏","确认",QuitAndDownloadNew);
        }
        return isVersionCorrect;
    }

    private void QuitAndDownloadNew()
    {
        StartCoroutine(GetGeneralConfig());
    }

    private IEnumerator GetGeneralConfig()
    {
        SDKConfigSO sdkSO = SDKConfigSO.GetSO();
        // The using declaration disposes the request when the coroutine finishes.
        using var webReq = UnityWebRequest.Get(sdkSO.generalConfigUrl);
        var down = webReq.downloadHandler;
        yield return webReq.SendWebRequest();
        // A failed request opens no page but still quits.
        if (!string.IsNullOrEmpty(webReq.error))
        {
            Application.Quit();
            yield break;
        }
        var generalJsonConfig = JsonUtility.FromJson<GeneralJsonConfig>( down.text);
       
        // Debug mode opens no page. Release opens the download link for the configured channel,
        // and an unlisted channel opens nothing. Both paths quit afterwards.
        switch (sdkSO.mode)
        {
            case SDKManagerUrlMode.Debug:
                break;
            case SDKManagerUrlMode.Release:
                switch (sdkSO.quDaoType)
                {
                    case QuDaoType.Official:
                        Application.OpenURL(generalJsonConfig.officialApkDownload);
                        break;
                    case QuDaoType.DouYin:
                        Application.OpenURL(generalJsonConfig.douYinApkDownload);
                        break;
                    case QuDaoType.KuaiShou:
                        Application.OpenURL(generalJsonConfig.kuaiShouApkDownload);
                        break;
                }
                break;
        }
        Application.Quit();
    }

    private void HotUpdateOnProgressChanged(HotUpdate.ProgressState state, string errStr)
    {
        LLog.LogGreen($"状态刷新：{state}", errStr ?? "");
        // A non-null errStr is shown as an error with a retry. Otherwise errorCallback gets three
        // nulls, and the default tip texts given here are not passed on.
        switch (state)
        {
            case HotUpdate.ProgressState.Prepare_准备:
                ShowTipOrError(errStr != null,errStr ?? "资源正在准备中");
                break;
            case HotUpdate.ProgressState.CheckVersion_检查版本:
                ShowTipOrError(errStr != null, errStr ?? "检查版本中");
                break;
            case HotUpdate.ProgressState.CheckVersionEnd_检查版本:
                ShowTipOrError(errStr != null, errStr ?? "检查版本中");
                break;
            case HotUpdate.ProgressState.CheckPatch_检查补丁:
                ShowTipOrError(errStr != null, errStr ?? "获取更新列表中");
                break;
            case HotUpdate.ProgressState.CheckPatchEnd_检查补丁:
                ShowTipOrError(errStr != null,errStr ?? "获取更新列表中");
                break;
            case HotUpdate.ProgressState.Finish_完成:
                // Setting this flag lets WaitUpdateFinish return within two frames.
                _isWholeUpdateFinish = true;
                UpdateVersion(VersionInfo.CurrentFullVersion);
                _downloadSlider.transform.parent.gameObject.SetActive(false);
                break;
            case HotUpdate.ProgressState.Download_下载:
                break;
        }
    }
    
    private void TryAgain()
    {
        // Cancels the current update before TryUpdate starts another.
        HotUpdate.Instance.CancelAll();
        TryUpdate();
    }

    private static NetworkReachability GetCurrentNetworkType()
    {
        return NetworkReachability.ReachableViaCarrierDataNetwork;
    }

    private void ShowTipOrError(bool err,string tipOrErr)
    {
        if (err)
        {
          errorCallback?.Invoke(tipOrErr, "重试", TryAgain);
        }
        else
        {
            errorCallback?.Invoke(null, null, null);
        }
    }
}
