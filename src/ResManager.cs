/*
 * Wraps one YooAsset package for scene and asset loading. ResetPackage must run before any load,
 * since every load goes through the package field it sets. Auto-release loads are cached by path,
 * so repeated requests share one handle until ReleaseRes disposes it; manual-release loads return
 * a fresh handle that the caller must dispose. Additive scene handles are kept by path for
 * UnloadScene, and a single-mode load forgets them.
 */
using Cysharp.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using YooAsset;
using XLua;

public class ResManager : SingletonMono<ResManager>
{
    private ResourcePackage _defaultPackage;
    public ResourcePackage DefaultPackage
    {
        get
        {
            return _defaultPackage;
        }
    }

    protected override void InternalInit()
    {
        // Keeps the manager alive across scene changes; ResetPackage may later destroy YooAssets
        // and initialise it again.
        GameObject.DontDestroyOnLoad(gameObject);
        YooAssets.Initialize();
    }

    public void ResetPackage()
    {
        // A non-null result means a package from an earlier call exists and is torn down first; on
        // the first call only the initialise and create steps run.
        if (YooAssets.TryGetPackage(ResDefine.DefaultPackage) != null)
        {
            // The cached AutoRelease handles belong to the package destroyed here, so later loads
            // load again from the new package.
            _autoReleaseDict.Clear();
            YooAssets.DestroyPackage(ResDefine.DefaultPackage);
            YooAssets.Destroy();
        }

        YooAssets.Initialize();

        _defaultPackage = YooAssets.CreatePackage(ResDefine.DefaultPackage);
        // Set as the default so YooAssets calls without a package name use it as well.
        YooAssets.SetDefaultPackage(_defaultPackage);
    }

    #region 切换场景
    private Dictionary<string, SceneOperationHandle> _sceneHandleDict = new Dictionary<string, SceneOperationHandle>();
    [BlackList]
    public void LoadSceneWithCallback(string sceneName, Action finishCallback, LoadSceneMode loadMode = LoadSceneMode.Single, bool activateOnLoad = true)
    {
        // For sceneName "Main" the path is "Assets/Main"; progress is not reported on this route.
        string scenePath = ResDefine.ResScenePath + "/" + sceneName;
        LoadScene(scenePath, loadMode, activateOnLoad, null, finishCallback).Forget();
    }

    [BlackList]
    public async UniTask LoadScene(string sceneName, LoadSceneMode loadMode = LoadSceneMode.Single, bool activateOnLoad = true)
    {
        string scenePath = ResDefine.ResScenePath + "/" + sceneName;
        await LoadScene(scenePath, loadMode, activateOnLoad, null, null);
    }

    [BlackList]
    public async UniTask LoadScene(string path, LoadSceneMode loadMode = LoadSceneMode.Single, bool activateOnLoad = true, Action<float> progressCb = null, Action finishCb = null)
    {
        var handler = _defaultPackage.LoadSceneAsync(path, loadMode, activateOnLoad);
        if (loadMode == LoadSceneMode.Single)
        {
            // A single-mode load closes all loaded scenes, so earlier additive handles are dropped
            // without UnloadAsync; the new scene's handle is not stored, so UnloadScene ignores
            // it.
            _sceneHandleDict.Clear();
        }
        else
        {
            // Add throws if the same path is still stored from an earlier additive load that was
            // not unloaded.
            _sceneHandleDict.Add(path, handler);
        }
        // Reports progress once per frame until the load is done; finishCb runs only after the
        // handle completes.
        while (!handler.IsDone)
        {
            progressCb?.Invoke(handler.Progress);
            await UniTask.DelayFrame(1);
        }
        finishCb?.Invoke();
    }

    public void UnloadScene(string path)
    {
        // Only paths kept by additive loads can be unloaded; other paths are ignored.
        if (_sceneHandleDict.ContainsKey(path))
        {
            _sceneHandleDict[path].UnloadAsync();
            _sceneHandleDict.Remove(path);
        }
    }
    #endregion

    #region 加载资源
    private Dictionary<string, AssetOperationHandle> _autoReleaseDict = new Dictionary<string, AssetOperationHandle>();

    /// <summary>
    /// With isAutoRelease, the first request for a path creates the handle and later requests for
    /// that path, whatever T they ask for, get the same cached handle; without it, each call starts
    /// an independent load.
    /// </summary>
    private AssetOperationHandle LoadAsyncInternal<T>(string path, bool isAutoRelease) where T : UnityEngine.Object
    {
        if (isAutoRelease)
        {
            AssetOperationHandle handle;
            if (!_autoReleaseDict.ContainsKey(path))
            {
                handle = _defaultPackage.LoadAssetAsync<T>(path);
                _autoReleaseDict.Add(path, handle);
            }
            else
            {
                handle = _autoReleaseDict[path];
            }
            return handle;
        }
        return _defaultPackage.LoadAssetAsync<T>(path);
    }

    private AssetOperationHandle LoadSyncInternal<T>(string path, bool isAutoRelease) where T : UnityEngine.Object
    {
        if (isAutoRelease)
        {
            AssetOperationHandle handle;
            if (!_autoReleaseDict.ContainsKey(path))
            {
                handle = _defaultPackage.LoadAssetSync<T>(path);
                _autoReleaseDict.Add(path, handle);
            }
            else
            {
                handle = _autoReleaseDict[path];
            }
            return handle;
        }
        return _defaultPackage.LoadAssetSync<T>(path);
    }

    #region 自动释放的方式
    public async UniTask<T> LoadAsync_AutoRelease<T>(string path, CancellationToken token) where T : UnityEngine.Object
    {
        var handler = LoadAsyncInternal<T>(path, true);
        // Cancelling the token ends the wait with an OperationCanceledException, but the cached
        // load keeps running and stays cached.
        await handler.ToUniTask().AttachExternalCancellation(token);
        return handler.AssetObject as T;
    }

    public void LoadAsyncWithCallback_AutoRelease<T>(string path, Action<T> callback, CancellationToken token) where T : UnityEngine.Object
    {
        var handler = LoadAsyncInternal<T>(path, true);

        // A cached handle that is already done calls back at once, even if the token is already
        // cancelled.
        if (handler.IsDone)
        {
            callback?.Invoke(handler.AssetObject as T);
            return;
        }
        Action<AssetOperationHandle> finishCB = null;
        finishCB = (asset) =>
        {
            // The handler unsubscribes itself so the shared cached handle does not keep it; after
            // cancellation the callback is skipped.
            handler.Completed -= finishCB;
            if (!token.IsCancellationRequested)
            {
                callback?.Invoke(handler.AssetObject as T);

            }
        };
        handler.Completed += finishCB;
    }
    #endregion

    #region 手动释放的方式

    public AssetOperationHandle LoadAsync_ManualRelease<T>(string path) where T : UnityEngine.Object
    {
        return LoadAsyncInternal<T>(path, false);
    }

    public AssetOperationHandle LoadSync_ManualRelease<T>(string path) where T : UnityEngine.Object
    {
        return LoadSyncInternal<T>(path, false);
    }

    public AssetOperationHandle LoadAsync_ManualRelease_ForLua(string path)
    {
        return LoadAsyncInternal<UnityEngine.Object>(path, false);
    }

    public AssetOperationHandle LoadSync_ManualRelease_ForLua(string path)
    {
        return LoadSyncInternal<UnityEngine.Object>(path, false);
    }
    #endregion

    #region 加载Lua
    [BlackList]
    public byte[] LoadLuaFileBytes(string luaPath)
    {
        //如果是RawFile的话，只能手动释放资源，因为这个类型的资源没法重用
        var handler = _defaultPackage.LoadRawFileSync(luaPath);
        // Each call loads the file again and disposes its handle; nothing is cached.
        byte[] buffer = handler.GetRawFileData();
        handler.Dispose();
        return buffer;
    }

    #endregion
    [BlackList]
    public YooAsset.AssetOperationHandle LoadConfig_ManualRelease(string filePath)
    {
        return LoadSyncInternal<TextAsset>(filePath, false);
    }
    [BlackList]
    public YooAsset.AssetOperationHandle LoadConfigAsync_ManualRelease(string filePath)
    {
        return LoadAsyncInternal<TextAsset>(filePath, false);
    }


    public void ReleaseRes(string path)
    {
        // Only auto-release paths can be released here; an unknown path is logged and ignored, and
        // manual-release handles must be disposed by whoever holds them.
        if (!_autoReleaseDict.ContainsKey(path))
        {
            LLog.LogRed("尝试释放的资源不存在." + path);
            return;
        }
        _autoReleaseDict[path].Dispose();
        _autoReleaseDict.Remove(path);
    }

    #endregion

    public async UniTask<bool> PreloadCommonRes()
    {
        // Completes at once with true; no resources are preloaded.
        return await UniTask.FromResult(true);
    }
}
