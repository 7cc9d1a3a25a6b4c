// Stand-in of YooAsset (own code): one resource package; where its files are on disk depends on the play mode.
using System.Collections.Generic;
using System.IO;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace YooAsset
{
    public class ResourcePackage
    {
        public readonly string PackageName;

        private EPlayMode _playMode;
        private HostPlayModeParameters _hostParameters;
        private PackageManifest _manifest;
        private string _simulateRoot;

        internal ResourcePackage(string packageName)
        {
            PackageName = packageName;
        }

        internal IRemoteServices Remote
        {
            get { return _hostParameters?.RemoteServices; }
        }

        private string BuildinRoot
        {
            get { return Path.Combine(Application.streamingAssetsPath, "YooAssets", PackageName); }
        }

        private string CacheRoot
        {
            get { return Path.Combine(Application.persistentDataPath, "YooAssets", PackageName); }
        }

        internal string CachePath(string fileName)
        {
            return Path.Combine(CacheRoot, fileName);
        }

        public InitializationOperation InitializeAsync(InitializeParameters parameters)
        {
            var operation = new InitializationOperation();
            operation.Run(() => Initialize(parameters)).Forget();
            return operation;
        }

        private string Initialize(InitializeParameters parameters)
        {
            _manifest = null;
            _hostParameters = null;
            switch (parameters)
            {
                case EditorSimulateModeParameters simulate:
                    _playMode = EPlayMode.EditorSimulateMode;
                    _simulateRoot = Path.GetDirectoryName(Path.GetFullPath(Application.dataPath).TrimEnd('/', '\\'));
                    _manifest = PackageManifest.Parse(File.ReadAllText(simulate.SimulateManifestFilePath));
                    return null;
                case OfflinePlayModeParameters:
                    _playMode = EPlayMode.OfflinePlayMode;
                    _manifest = LoadManifest(BuildinRoot);
                    return _manifest == null ? $"Not found build-in package manifest in {BuildinRoot}" : null;
                case HostPlayModeParameters host:
                    _playMode = EPlayMode.HostPlayMode;
                    _hostParameters = host;
                    _manifest = LoadManifest(CacheRoot) ?? LoadManifest(BuildinRoot);
                    return _manifest == null ? $"Not found package manifest in {CacheRoot} or {BuildinRoot}" : null;
                default:
                    return $"Unknown initialize parameters : {parameters}";
            }
        }

        /// <summary>
        /// The manifest named by the version file of a package folder, or null.
        /// </summary>
        private PackageManifest LoadManifest(string root)
        {
            string versionFile = Path.Combine(root, PackageManifest.VersionFileName(PackageName));
            if (!File.Exists(versionFile))
                return null;
            string manifestFile = Path.Combine(root, PackageManifest.ManifestFileName(PackageName, File.ReadAllText(versionFile).Trim()));
            return File.Exists(manifestFile) ? PackageManifest.Parse(File.ReadAllText(manifestFile)) : null;
        }

        /// <summary>
        /// The manifest becomes the active one and is kept in the cache, so the next start begins from it.
        /// </summary>
        internal void ActivateRemoteManifest(PackageManifest manifest, byte[] data)
        {
            Directory.CreateDirectory(CacheRoot);
            File.WriteAllBytes(Path.Combine(CacheRoot, PackageManifest.ManifestFileName(PackageName, manifest.PackageVersion)), data);
            File.WriteAllText(Path.Combine(CacheRoot, PackageManifest.VersionFileName(PackageName)), manifest.PackageVersion);
            _manifest = manifest;
        }

        public string GetPackageVersion()
        {
            return _manifest?.PackageVersion;
        }

        public UpdatePackageVersionOperation UpdatePackageVersionAsync(bool appendTimeTicks = true, int timeout = 60)
        {
            var operation = new UpdatePackageVersionOperation();
            operation.Run(this, appendTimeTicks, timeout).Forget();
            return operation;
        }

        public UpdatePackageManifestOperation UpdatePackageManifestAsync(string packageVersion, bool appendTimeTicks = true, int timeout = 60)
        {
            var operation = new UpdatePackageManifestOperation();
            operation.Run(this, packageVersion, appendTimeTicks, timeout).Forget();
            return operation;
        }

        /// <summary>
        /// Lists the files of the active manifest that are neither cached, delivered nor in the build (host mode only).
        /// </summary>
        public ResourceDownloaderOperation CreateResourceDownloader(int downloadingMaxNumber, int failedTryAgain, int timeout = 60)
        {
            var files = new List<PackageFile>();
            if (_playMode == EPlayMode.HostPlayMode && _manifest != null)
            {
                foreach (var file in _manifest.Files)
                {
                    if (FilePath(file) == null)
                        files.Add(file);
                }
            }
            return new ResourceDownloaderOperation(this, files, downloadingMaxNumber, failedTryAgain, timeout);
        }

        /// <summary>
        /// Where the file of the active manifest is on disk, or null when it still has to be downloaded.
        /// </summary>
        private string FilePath(PackageFile file)
        {
            switch (_playMode)
            {
                case EPlayMode.EditorSimulateMode:
                    return Path.Combine(_simulateRoot, file.FileName);
                case EPlayMode.OfflinePlayMode:
                    return Path.Combine(BuildinRoot, file.FileName);
            }
            var delivery = _hostParameters.DeliveryQueryServices;
            if (delivery != null && delivery.QueryDeliveryFiles(PackageName, file.FileName))
                return delivery.GetDeliveryFileInfo(PackageName, file.FileName).DeliveryFilePath;
            var cached = new FileInfo(CachePath(file.FileName));
            if (cached.Exists && cached.Length == file.Size)
                return cached.FullName;
            var buildin = _hostParameters.BuildinQueryServices;
            if (buildin != null && buildin.QueryStreamingAssets(PackageName, file.FileName))
                return Path.Combine(BuildinRoot, file.FileName);
            return null;
        }

        /// <summary>
        /// The bytes of the file at location, or an error.
        /// </summary>
        private byte[] ReadFile(string location, out PackageFile file, out string error)
        {
            error = null;
            file = _manifest?.Find(location);
            if (_manifest == null)
                error = $"Package {PackageName} is not initialized";
            else if (file == null)
                error = $"Not found asset : {location}";
            else
            {
                string path = FilePath(file);
                if (path == null || !File.Exists(path))
                    error = $"File of {location} is not on disk : {file.FileName}";
                else
                    return File.ReadAllBytes(path);
            }
            return null;
        }

        private void LoadInto<T>(AssetOperationHandle handle, string location) where T : Object
        {
            byte[] data = ReadFile(location, out var file, out string error);
            if (data != null)
            {
                // In this stub the asset is made from the file's raw bytes through AssetFactory.
                // YooAsset loads it from an asset bundle, or through AssetDatabase in editor
                // simulate mode.
                handle.AssetObject = AssetFactory.Create(typeof(T), file.Address, data);
                if (handle.AssetObject == null)
                    error = $"Asset {location} is not a {typeof(T).Name}";
            }
            handle.Finish(error);
        }

        public AssetOperationHandle LoadAssetSync<T>(string location) where T : Object
        {
            var handle = new AssetOperationHandle();
            LoadInto<T>(handle, location);
            return handle;
        }

        public AssetOperationHandle LoadAssetAsync<T>(string location) where T : Object
        {
            var handle = new AssetOperationHandle();
            LoadAsync<T>(handle, location).Forget();
            return handle;
        }

        private async UniTaskVoid LoadAsync<T>(AssetOperationHandle handle, string location) where T : Object
        {
            // An asynchronous load here waits only one frame and then loads at once, just as
            // LoadAssetSync does. YooAsset loads through asynchronous asset bundle requests.
            await UniTask.Yield();
            LoadInto<T>(handle, location);
        }

        public RawFileOperationHandle LoadRawFileSync(string location)
        {
            byte[] data = ReadFile(location, out _, out string error);
            return new RawFileOperationHandle(data, error);
        }

        /// <summary>
        /// This stub ignores sceneMode and activateOnLoad and only checks that the manifest lists
        /// the scene. YooAsset passes both to Unity's scene loading.
        /// </summary>
        public SceneOperationHandle LoadSceneAsync(string location, LoadSceneMode sceneMode = LoadSceneMode.Single, bool activateOnLoad = true)
        {
            var handle = new SceneOperationHandle();
            string error = _manifest == null ? $"Package {PackageName} is not initialized" : _manifest.Find(location) == null ? $"Not found scene : {location}" : null;
            handle.Run(error).Forget();
            return handle;
        }
    }
}
