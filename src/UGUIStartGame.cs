/*
 * Starts the game by resetting the resource package, initialising it for the chosen run mode and,
 * only on success, starting Lua. Develope builds a simulated manifest in the editor, and Local
 * plays offline from the assets in the build. Build, or any other value, logs an error and stops.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;
using YooAsset;

public class UGUIStartGame : MonoBehaviour
{
    public RUN_MODE runMode;
    void Start()
    {
        Init().Forget();
    }

    async UniTask Init()
    {
        // The token is cancelled when this object is destroyed. The await then throws, and Lua is
        // not started; a package that failed to initialise starts no Lua either.
        if (!await InitPackage(this.GetCancellationTokenOnDestroy()))
            return;

        luaSvrManagerNew.Instance.initialize();
    }

    async UniTask<bool> InitPackage(System.Threading.CancellationToken _token)
    {
        LLog.LogGreen("资源准备");
        // ResetPackage must come first, since DefaultPackage is set only there.
        ResManager.Instance.ResetPackage();
        //PackageName里配置的包名
        var package = ResManager.Instance.DefaultPackage;
        bool isSuccess = true;
        switch (runMode)
        {
            case RUN_MODE.Develope:
                var initParameters = new YooAsset.EditorSimulateModeParameters();
                initParameters.SimulateManifestFilePath = EditorSimulateModeHelper.SimulateBuild(ResDefine.DefaultPackage);
                // Only this wait is tied to the destroy token; the Local wait below is not
                // cancelled that way.
                await package.InitializeAsync(initParameters).ToUniTask().AttachExternalCancellation(_token);
                break;
            case RUN_MODE.Local:
                await package.InitializeAsync(new YooAsset.OfflinePlayModeParameters());
                break;
            default:
                LLog.LogRed("错误的选项！！！！！！！！");
                isSuccess = false;
                break;
        }
        return isSuccess;
    }

    public enum RUN_MODE
    {
        Develope,
        Local,
        Build
    }


    /// <summary>
    /// 远端资源地址查询服务类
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
        /// Main and fallback URLs are built the same way: the host, a slash, then fileName, so host
        /// "h" and "a.bundle" give "h/a.bundle".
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
}
