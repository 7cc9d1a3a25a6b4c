/*
 * Runs a YooAsset resource update for one package at startup. TryUpdate initializes the package;
 * in Build mode it then fetches the server version, compares it with a version remembered in
 * PlayerPrefs, refreshes the manifest and downloads the changed files. Each step reports progress
 * through onProgressChanged and the serialized state field, and any failing step ends the run
 * without reaching Finish_完成. One CancellationTokenSource is handed to RefreshToken at each
 * TryUpdate and shared by every awaited step, so CancelAll or destroying the object stops the run.
 * The public delegate fields are read during the run, so they must be set before TryUpdate.
 */
using System;
using System.Threading;
using Cysharp.Threading.Tasks;
using UnityEngine;
using YooAsset;
public class HotUpdate : MonoBehaviour
{
    [NonSerialized]
    public RUN_MODE runMode;

    [Header("包名")]
    public string defaultPackageName = ResDefine.DefaultPackage;
    /// <summary>
    /// These four are added to the downloader's events inside Download, so assigning them after a
    /// download has started does not affect that download.
    /// </summary>
    public DownloaderOperation.OnStartDownloadFile OnStartDownloadFileCallback;
    public DownloaderOperation.OnDownloadProgress OnDownloadProgressCallback;
    public DownloaderOperation.OnDownloadOver  OnDownloadOverCallback;
    public DownloaderOperation.OnDownloadError OnDownloadErrorCallback;
    /// <summary>
    /// 资源更新模式
    /// </summary>
    public enum RUN_MODE
    {
        Develope,
        Local,
        Build
    }
    
    /// <summary>
    /// Optional check on the server version string; when it is set and returns false, the update
    /// stops before any version comparison.
    /// </summary>
    public Func<string,bool> isVersionCorrect;

    /// <summary>
    /// Optional gate that receives the total bytes to download; Download polls it every 5 frames
    /// and starts only once it returns true.
    /// </summary>
    public Func<long, bool> waitCanDownload;

    public Action<bool> processStateChanged;

    public Action<ProgressState, string> onProgressChanged; //进度变化

    private CancellationTokenSource _tokenSource;

    /// <summary>
    /// Assigned in Awake, so if several instances exist, the last one to wake is the one kept here.
    /// </summary>
    public static HotUpdate Instance;

    [SerializeField]
    private ProgressState state;

    private void Awake()
    {
        // A Develope value from the config is remapped to Build, so in that case the package is
        // initialized in host mode with remote downloads.
        runMode = SDKConfigSO.GetSO().runMode;
        if (runMode == RUN_MODE.Develope)
        {
            runMode = RUN_MODE.Build;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
    
    private void OnDestroy()
    {
        // Cancelling first stops any awaited step still attached to the token, and only then is
        // the source disposed and cleared.
        _tokenSource?.Cancel();
        _tokenSource?.Dispose();
        _tokenSource = null;
    }

    /// <summary>
    /// 保卫江苏版本key，标志着默认版本
    /// </summary>
    private string BaoWeiJiangSiVersion
    {
        get
        {
            // The isJSPPL flag selects a different PlayerPrefs key, so the two configurations each
            // keep their own remembered version.
            if (SDKConfigSO.GetSO().isJSPPL)
            {
                return "JiangSiPaoPaoLongVersion";
            }
            return "BaoWeiJiangSiVersion";
        }
    }

    /// <summary>
    /// Returns null when no version has been stored yet, and TryUpdateInternal treats that as a
    /// first run.
    /// </summary>
    private string GetCustomLocalVersion()
    {
        if (PlayerPrefs.HasKey(BaoWeiJiangSiVersion))
        {
            return PlayerPrefs.GetString(BaoWeiJiangSiVersion);
        }

        return null;
    }

    private void MarkLocalVersion(string version)
    {
        PlayerPrefs.SetString(BaoWeiJiangSiVersion, version);
    }

    public enum ProgressState
    {
        None = 0,
        Prepare_准备 = 1,
        CheckVersion_检查版本 = 2,
        CheckVersionEnd_检查版本 = 3,
        CheckPatch_检查补丁 = 4,
        CheckPatchEnd_检查补丁 = 5,
        Download_下载 = 6,
        Finish_完成 = 7
    }

    /// <summary>
    /// Builds request URLs by joining a host and a file name with a slash; for example, host H and
    /// file a.bundle give H/a.bundle.
    /// </summary>
    private class RemoteServices : IRemoteServices
    {
        private readonly string _defaultHostServer;
        private readonly string _fallbackHostServer;

        public RemoteServices(string defaultHostServer, string fallbackHostServer)
        {
            _defaultHostServer = defaultHostServer;
            _fallbackHostServer = fallbackHostServer;
        }

        /// <summary>
        /// Main uses the default host and fallback uses the fallback host; InitPackage sets both to
        /// the same address.
        /// </summary>
        string IRemoteServices.GetRemoteFallbackURL(string fileName)
        {
            return $"{_fallbackHostServer}/{fileName}";
        }

        string IRemoteServices.GetRemoteMainURL(string fileName)
        {
            return $"{_defaultHostServer}/{fileName}";
        }
    }

    /// <summary>
    /// Reports no delivery file for any package or file name, so no file is resolved from a
    /// delivery source.
    /// </summary>
    private class DefaultDeliveryQueryServices : IDeliveryQueryServices
    {
        public DeliveryFileInfo GetDeliveryFileInfo(string packageName, string fileName)
        {
            return default;
        }

        public bool QueryDeliveryFiles(string packageName, string fileName)
        {
            return false;
        }
    }

    public async UniTask TryUpdate()
    {
        // The field is passed by ref so RefreshToken can replace the source before
        // TryUpdateInternal reads _tokenSource.Token.
        TaskUtils.RefreshToken(ref _tokenSource);
        await TryUpdateInternal().AttachExternalCancellation(_tokenSource.Token);
    }

    private async UniTask TryUpdateInternal()
    {
        processStateChanged?.Invoke(true);
        LLog.LogGreen("初始化包..");
        if (! await InitPackage(_tokenSource.Token))
        {
            return;
        }

        var package = YooAssets.GetPackage(defaultPackageName);
        // The PlayerPrefs value, not the package's own version, counts as the current version; on
        // a first run it is seeded from the package version so later runs compare against it.
        var customLocalVersion = GetCustomLocalVersion();
        var localpackageVersion = package.GetPackageVersion();
        LLog.LogGreen("本地版本："+ customLocalVersion+". 本地Package版本:"+localpackageVersion);
        if (customLocalVersion == null)
        {
            MarkLocalVersion(localpackageVersion);
        }
        var curVersion = customLocalVersion ?? localpackageVersion;
         
        // Local mode skips the version check and download and goes straight to recording
        // CurrentFullVersion and reporting Finish_完成.
        if(runMode == RUN_MODE.Build)
        {
            LLog.LogGreen("获取版本信息.." + curVersion);
            var cdnPackageVersion = await UpdateStaticVersion(_tokenSource.Token);
            // A null value means UpdateStaticVersion failed, and that method has already passed
            // the error to onProgressChanged.
            if (cdnPackageVersion == null)
            {
                //远端更新失败（检查网络是否通畅）
                return;
            }

            if (isVersionCorrect != null && !isVersionCorrect.Invoke(cdnPackageVersion))
            {
                LLog.LogRed("版本信息不对..");
                return;
            }
            
            // An update happens only when the server version is bigger; equal versions count as
            // local bigger.
            bool needRefreshResource = !VersionInfo.IsLocalBigger(curVersion, cdnPackageVersion);
            LLog.LogGreen(
                $"当前版本：{curVersion}  服务器版本: {cdnPackageVersion}  需要刷新:{needRefreshResource}");
            if (needRefreshResource)
            {
                LLog.LogGreen("版本合法，对比清单..");
                if (!await UpdatePatchManifest(cdnPackageVersion, _tokenSource.Token))
                {
                    //更新补丁清单失败
                    return;
                }

                //2.下载更新补丁清单的所有补丁资源文件
                LLog.LogGreen("尝试下载..");
                // The stored version advances only after Download returns; a cancellation throws
                // out of this await, so a cancelled download leaves the old version stored.
                await Download(_tokenSource.Token);
                LLog.LogGreen("完全下载成功");
                MarkLocalVersion(cdnPackageVersion);
            }
            else
            {
                LLog.LogGreen("客户端版本比服务器版本新。直接跳过更新");
                //无需下载
            }
        }

        // This is read after any manifest update, so it holds the package's active version rather
        // than the PlayerPrefs value.
        VersionInfo.CurrentFullVersion = YooAssets.GetPackage(defaultPackageName).GetPackageVersion();
        LLog.LogGreen("版本更新结束");
        state = ProgressState.Finish_完成;
        UpdateState(ProgressState.Finish_完成);
    }

    /// <summary>
    /// Cancels without disposing; the next TryUpdate hands the same field to RefreshToken again.
    /// </summary>
    public void CancelAll()
    {
        _tokenSource?.Cancel();
    }
    /// <summary>
    /// Resets the ResManager default package, picks the hot-update host from the config's Release
    /// or Debug URL, and initializes the package in the mode that matches runMode. It returns false
    /// only for a mode outside the three cases.
    /// </summary>
    private async UniTask<bool> InitPackage(CancellationToken _token)
    {
        LLog.LogGreen("资源准备");
        SingletonMono<ResManager>.Instance.ResetPackage();
        ResourcePackage package = SingletonMono<ResManager>.Instance.DefaultPackage;
        state = ProgressState.Prepare_准备;
        UpdateState(ProgressState.Prepare_准备);
        SDKConfigSO sdkSO = SDKConfigSO.GetSO();
        string hostServerIP = sdkSO.mode == SDKManagerUrlMode.Release ? sdkSO.ReleaseHotUpdateUrl : sdkSO.DebugHotUpdateUrl;
        LLog.LogGreen("热更新地址：" + hostServerIP);

        switch (runMode)
        {
            case RUN_MODE.Local:
            {
                // Offline mode needs no host and is awaited without the cancellation token.
                var initParameters = new OfflinePlayModeParameters();
                await package.InitializeAsync(initParameters);
                break;
            }
            case RUN_MODE.Build:
            {
                var initParameters = new HostPlayModeParameters();
                initParameters.BuildinQueryServices = new GameQueryServices();
                initParameters.DeliveryQueryServices = new DefaultDeliveryQueryServices();
                // The same host is passed as main and fallback, so both URL builders return
                // identical addresses.
                initParameters.RemoteServices = new RemoteServices(hostServerIP, hostServerIP);
                await package.InitializeAsync(initParameters).ToUniTask()
                    .AttachExternalCancellation(_token);
                break;
            }
            case RUN_MODE.Develope:
            {
                var initParameters = new EditorSimulateModeParameters();
                initParameters.SimulateManifestFilePath =
                        EditorSimulateModeHelper.SimulateBuild(defaultPackageName);
                await package.InitializeAsync(initParameters).ToUniTask()
                        .AttachExternalCancellation(_token);
                break;
            }
            default:
                // This is reached only for a value outside the enum's three modes, and the message
                // passed to the callback marks the failure.
                LLog.LogRed("错误的选项！！！！！！！！");
                UpdateState(ProgressState.Prepare_准备, "初始化失败");
                return false;
        }

        return true;
    }

    /// 从静态服务器上拿最新版本
    private async UniTask<string> UpdateStaticVersion(CancellationToken _token)
    {
        ResourcePackage package = YooAssets.GetPackage(defaultPackageName);
        // The request starts before the state update, so progress is reported after it has been
        // issued; appendTimeTicks adds the current ticks to the request URL so that a cached
        // version file is not returned.
        var operation = package.UpdatePackageVersionAsync(appendTimeTicks: true);
        LLog.LogGreen("本地package版本是：" + package.GetPackageVersion());
        state = ProgressState.CheckVersion_检查版本;
        UpdateState(ProgressState.CheckVersion_检查版本);
        await operation.ToUniTask().AttachExternalCancellation(_token);
        string packageVersion = null;
        // Any status other than Succeed leaves the result null, and the error text goes to
        // onProgressChanged as the message.
        if (operation.Status == EOperationStatus.Succeed)
        {
            //更新成功
            LLog.LogGreen("更新版本成功。服务器版本：" + operation.PackageVersion);
            packageVersion = operation.PackageVersion;
            UpdateState(ProgressState.CheckVersionEnd_检查版本);
        }
        else
        {
            UpdateState(ProgressState.CheckVersionEnd_检查版本,"更新版本失败。报错内容：" + operation.Error);
            LLog.LogRed("更新版本失败。报错内容："+operation.Error);
        }
        state = ProgressState.CheckVersionEnd_检查版本;
        return packageVersion;
    }

    private async UniTask<bool> UpdatePatchManifest(string version, CancellationToken _token)
    {
        state = ProgressState.CheckPatch_检查补丁;
        UpdateState(ProgressState.CheckPatch_检查补丁);
        ResourcePackage package = YooAssets.GetPackage(defaultPackageName);
        // On success the package uses this version's manifest, and Download builds its file list
        // from that manifest.
        var operation = package.UpdatePackageManifestAsync(version, appendTimeTicks: true);
        await operation.ToUniTask().AttachExternalCancellation(_token);
        bool isSucceed = false;
        if (operation.Status == EOperationStatus.Succeed)
        {
            isSucceed = true;
            LLog.LogGreen("更新补丁清单成功。开始下载");
            UpdateState(ProgressState.CheckPatchEnd_检查补丁);
        }
        else
        {
            LLog.LogRed("更新补丁清单失败。报错内容：" + operation.Error);
            UpdateState(ProgressState.CheckPatchEnd_检查补丁,"更新补丁清单失败。报错内容：" + operation.Error);
        }
        state = ProgressState.CheckPatchEnd_检查补丁;
        return isSucceed;
    }

    private async UniTask Download(CancellationToken _token)
    {
        // Up to 10 files download at once, each failed file is retried 3 times, and 60 is passed
        // as the timeout in seconds.
        var downloadingMaxNum = 10;
        var failedTryAgain = 3;
        ResourcePackage package = YooAssets.GetPackage(defaultPackageName);
        ResourceDownloaderOperation downloader = package.CreateResourceDownloader (downloadingMaxNum, failedTryAgain, 60);
        //没有需要下载的资源
        if (downloader.TotalDownloadCount == 0)
        {
            // With nothing to fetch, the method returns before Download_下载 is reported and before
            // any callback is attached.
            LLog.LogGreen("没有可下载的资源。");
            return;
        }

        //开始下载
        UpdateState(ProgressState.Download_下载);
        //安装进度回调
        downloader.OnDownloadErrorCallback += OnDownloadErrorCallback;
        downloader.OnDownloadOverCallback += OnDownloadOverCallback;
        downloader.OnDownloadProgressCallback += OnDownloadProgressCallback;
        downloader.OnStartDownloadFileCallback += OnStartDownloadFileCallback;
        // A null gate lets the download start at once; otherwise the loop waits in 5-frame steps,
        // and a cancellation breaks out of the wait.
        while (waitCanDownload != null && !waitCanDownload(downloader.TotalDownloadBytes))
        {
            await UniTask.DelayFrame(5, PlayerLoopTiming.Update).AttachExternalCancellation(_token);
        }
        downloader.BeginDownload();
        // Awaited with the shared token so that CancelAll stops the wait for the whole download.
        await downloader.ToUniTask().AttachExternalCancellation(_token);
        
    }

    /// <summary>
    /// Callers pass a message only on failure, so a non-null str tells onProgressChanged that a
    /// step has failed.
    /// </summary>
    private void UpdateState(ProgressState state,string str= null)
    {
        this.state = state;
        onProgressChanged?.Invoke(state,str);
    }
}
