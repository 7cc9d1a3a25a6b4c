// Stand-in of YooAsset (own code written from its callers): the package registry, play modes and the services a host plugs in.
using System.Collections.Generic;
using UnityEngine;

namespace YooAsset
{
    public enum EPlayMode
    {
        EditorSimulateMode,
        OfflinePlayMode,
        HostPlayMode,
    }

    public abstract class InitializeParameters
    {
    }

    /// <summary>
    /// Files straight from Assets/, listed by the manifest that EditorSimulateModeHelper.SimulateBuild writes.
    /// </summary>
    public class EditorSimulateModeParameters : InitializeParameters
    {
        public string SimulateManifestFilePath;
    }

    /// <summary>
    /// The build-in package under Application.streamingAssetsPath.
    /// </summary>
    public class OfflinePlayModeParameters : InitializeParameters
    {
    }

    /// <summary>
    /// The build-in package first, then files from the remote host cached under Application.persistentDataPath.
    /// </summary>
    public class HostPlayModeParameters : InitializeParameters
    {
        public IBuildinQueryServices BuildinQueryServices;
        public IDeliveryQueryServices DeliveryQueryServices;
        public IRemoteServices RemoteServices;
    }

    public interface IRemoteServices
    {
        string GetRemoteMainURL(string fileName);
        string GetRemoteFallbackURL(string fileName);
    }

    /// <summary>
    /// Tells whether a file of the package ships with the build (under Application.streamingAssetsPath).
    /// </summary>
    public interface IBuildinQueryServices
    {
        bool QueryStreamingAssets(string packageName, string fileName);
    }

    /// <summary>
    /// Files delivered beside the build by other means (a path on disk).
    /// </summary>
    public interface IDeliveryQueryServices
    {
        bool QueryDeliveryFiles(string packageName, string fileName);
        DeliveryFileInfo GetDeliveryFileInfo(string packageName, string fileName);
    }

    public struct DeliveryFileInfo
    {
        public string DeliveryFilePath;
    }

    public static class YooAssets
    {
        private static bool _isInitialize;
        private static readonly Dictionary<string, ResourcePackage> _packages = new Dictionary<string, ResourcePackage>();
        private static ResourcePackage _defaultPackage;

        public static void Initialize()
        {
            _isInitialize = true;
        }

        public static void Destroy()
        {
            _packages.Clear();
            _defaultPackage = null;
            _isInitialize = false;
        }

        public static ResourcePackage CreatePackage(string packageName)
        {
            if (!_isInitialize)
                throw new System.Exception($"{nameof(YooAssets)} not initialized !");
            if (_packages.ContainsKey(packageName))
                throw new System.Exception($"Package {packageName} already existed !");
            var package = new ResourcePackage(packageName);
            _packages.Add(packageName, package);
            return package;
        }

        public static ResourcePackage GetPackage(string packageName)
        {
            var package = TryGetPackage(packageName);
            if (package == null)
                Debug.LogError($"Not found package : {packageName}");
            return package;
        }

        public static ResourcePackage TryGetPackage(string packageName)
        {
            _packages.TryGetValue(packageName, out var package);
            return package;
        }

        public static void DestroyPackage(string packageName)
        {
            if (_packages.Remove(packageName, out var package) && _defaultPackage == package)
                _defaultPackage = null;
        }

        public static void SetDefaultPackage(ResourcePackage package)
        {
            _defaultPackage = package;
        }
    }
}
