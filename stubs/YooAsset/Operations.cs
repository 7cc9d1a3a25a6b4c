// Stand-in of YooAsset (own code): asynchronous operations, awaitable through UniTask, finished on the player's frames.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Cysharp.Threading.Tasks;

namespace YooAsset
{
    public enum EOperationStatus
    {
        None,
        Processing,
        Succeed,
        Failed,
    }

    public abstract class AsyncOperationBase
    {
        private readonly UniTaskCompletionSource _tcs = new UniTaskCompletionSource();

        public EOperationStatus Status { get; protected set; } = EOperationStatus.None;
        public string Error { get; protected set; }
        public float Progress { get; protected set; }

        public bool IsDone
        {
            get { return Status == EOperationStatus.Succeed || Status == EOperationStatus.Failed; }
        }

        protected void Finish(string error)
        {
            Error = error;
            Status = error == null ? EOperationStatus.Succeed : EOperationStatus.Failed;
            Progress = 1f;
            if (error != null)
                UnityEngine.Debug.LogWarning($"{GetType().Name} failed : {error}");
            _tcs.TrySetResult();
        }

        /// <summary>
        /// Completes when the operation is done, whether it succeeded or failed; see Status.
        /// </summary>
        public UniTask ToUniTask()
        {
            return _tcs.Task;
        }

        public UniTask.Awaiter GetAwaiter()
        {
            return _tcs.Task.GetAwaiter();
        }

        /// <summary>
        /// Waits on the player's frames (so the rest runs on the main thread) for a task of a worker thread.
        /// </summary>
        internal static async UniTask<T> OnFrames<T>(Task<T> task)
        {
            while (!task.IsCompleted)
                await UniTask.Yield();
            return await task;
        }

        /// <summary>
        /// Requests go through HttpClient on a worker thread here, and OnFrames brings the result
        /// back to the player's frames. YooAsset sends its requests with UnityWebRequest.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        /// <summary>
        /// One GET on a worker thread; a status other than 2xx, a network fault or the timeout throws.
        /// </summary>
        internal static async Task<byte[]> GetBytes(string url, int timeoutSeconds)
        {
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds));
            try
            {
                using var response = await Client.GetAsync(url, cts.Token).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new Exception($"HTTP/1.1 {(int)response.StatusCode} {response.ReasonPhrase} : {url}");
                return await response.Content.ReadAsByteArrayAsync(cts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw new TimeoutException($"Request timeout ({timeoutSeconds}s) : {url}");
            }
        }

        /// <summary>
        /// The main URL, then the fallback URL; returns the bytes or throws the last error.
        /// </summary>
        internal static async UniTask<byte[]> Fetch(IRemoteServices remote, string fileName, string query, int timeoutSeconds, int tryAgain)
        {
            Exception last = null;
            for (int i = 0; i <= tryAgain; i++)
            {
                string url = (i % 2 == 0 ? remote.GetRemoteMainURL(fileName) : remote.GetRemoteFallbackURL(fileName)) + query;
                try
                {
                    return await OnFrames(GetBytes(url, timeoutSeconds));
                }
                catch (Exception e)
                {
                    last = e;
                }
            }
            throw last;
        }
    }

    public sealed class InitializationOperation : AsyncOperationBase
    {
        internal async UniTaskVoid Run(Func<string> init)
        {
            Status = EOperationStatus.Processing;
            await UniTask.Yield();
            string error;
            try
            {
                error = init();
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            Finish(error);
        }
    }

    public sealed class UpdatePackageVersionOperation : AsyncOperationBase
    {
        public string PackageVersion { get; private set; }

        internal async UniTaskVoid Run(ResourcePackage package, bool appendTimeTicks, int timeout)
        {
            Status = EOperationStatus.Processing;
            if (package.Remote == null)
            {
                await UniTask.Yield();
                PackageVersion = package.GetPackageVersion();
                Finish(PackageVersion == null ? "Package is not initialized" : null);
                return;
            }
            try
            {
                string query = appendTimeTicks ? "?" + DateTime.UtcNow.Ticks : "";
                byte[] data = await Fetch(package.Remote, PackageManifest.VersionFileName(package.PackageName), query, timeout, 1);
                PackageVersion = System.Text.Encoding.UTF8.GetString(data).Trim();
                Finish(string.IsNullOrEmpty(PackageVersion) ? "Remote package version is empty" : null);
            }
            catch (Exception e)
            {
                Finish(e.Message);
            }
        }
    }

    public sealed class UpdatePackageManifestOperation : AsyncOperationBase
    {
        internal async UniTaskVoid Run(ResourcePackage package, string version, bool appendTimeTicks, int timeout)
        {
            Status = EOperationStatus.Processing;
            if (package.Remote == null || version == package.GetPackageVersion())
            {
                await UniTask.Yield();
                Finish(version == package.GetPackageVersion() ? null : $"No remote host to fetch package version {version}");
                return;
            }
            try
            {
                string query = appendTimeTicks ? "?" + DateTime.UtcNow.Ticks : "";
                byte[] data = await Fetch(package.Remote, PackageManifest.ManifestFileName(package.PackageName, version), query, timeout, 1);
                var manifest = PackageManifest.Parse(System.Text.Encoding.UTF8.GetString(data));
                if (manifest == null || manifest.PackageVersion != version)
                {
                    Finish($"Manifest version {manifest?.PackageVersion} does not match {version}");
                    return;
                }
                package.ActivateRemoteManifest(manifest, data);
                Finish(null);
            }
            catch (Exception e)
            {
                Finish(e.Message);
            }
        }
    }

    public sealed class UnloadSceneOperation : AsyncOperationBase
    {
        internal async UniTaskVoid Run()
        {
            Status = EOperationStatus.Processing;
            await UniTask.Yield();
            Finish(null);
        }
    }
}
