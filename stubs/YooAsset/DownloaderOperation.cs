// Stand-in of YooAsset (own code): downloads the package files missing from the cache, checking size and MD5.
using System;
using System.Collections.Generic;
using System.IO;
using Cysharp.Threading.Tasks;

namespace YooAsset
{
    public class DownloaderOperation : AsyncOperationBase
    {
        public delegate void OnDownloadOver(bool isSucceed);
        public delegate void OnDownloadProgress(int totalDownloadCount, int currentDownloadCount, long totalDownloadBytes, long currentDownloadBytes);
        public delegate void OnDownloadError(string fileName, string error);
        public delegate void OnStartDownloadFile(string fileName, long sizeBytes);

        public OnDownloadOver OnDownloadOverCallback;
        public OnDownloadProgress OnDownloadProgressCallback;
        public OnDownloadError OnDownloadErrorCallback;
        public OnStartDownloadFile OnStartDownloadFileCallback;

        private readonly ResourcePackage _package;
        private readonly List<PackageFile> _files;
        private readonly int _downloadingMaxNumber;
        private readonly int _failedTryAgain;
        /// <summary>
        /// The timeout here limits the whole time of each request, through GetBytes. YooAsset
        /// instead aborts a file download only when no new bytes arrive within the timeout.
        /// </summary>
        private readonly int _timeout;
        private bool _failed;

        public int TotalDownloadCount { get; }
        public long TotalDownloadBytes { get; }
        public int CurrentDownloadCount { get; private set; }
        public long CurrentDownloadBytes { get; private set; }

        internal DownloaderOperation(ResourcePackage package, List<PackageFile> files, int downloadingMaxNumber, int failedTryAgain, int timeout)
        {
            _package = package;
            _files = files;
            _downloadingMaxNumber = Math.Max(1, downloadingMaxNumber);
            _failedTryAgain = Math.Max(0, failedTryAgain);
            _timeout = timeout;
            TotalDownloadCount = files.Count;
            foreach (var file in files)
                TotalDownloadBytes += file.Size;
        }

        public void BeginDownload()
        {
            if (Status != EOperationStatus.None)
                return;
            Status = EOperationStatus.Processing;
            Run().Forget();
        }

        private async UniTaskVoid Run()
        {
            var queue = new Queue<PackageFile>(_files);
            var workers = new List<UniTask>();
            for (int i = 0; i < Math.Min(_downloadingMaxNumber, Math.Max(1, queue.Count)); i++)
                workers.Add(Worker(queue));
            await UniTask.WhenAll(workers);
            if (!_failed)
                Finish(null);
            OnDownloadOverCallback?.Invoke(!_failed);
        }

        private async UniTask Worker(Queue<PackageFile> queue)
        {
            while (!_failed && queue.Count > 0)
            {
                var file = queue.Dequeue();
                OnStartDownloadFileCallback?.Invoke(file.FileName, file.Size);
                string error = await DownloadFile(file);
                if (_failed)
                    return;
                if (error != null)
                {
                    _failed = true;
                    OnDownloadErrorCallback?.Invoke(file.FileName, error);
                    Finish(error);
                    return;
                }
                CurrentDownloadCount++;
                CurrentDownloadBytes += file.Size;
                Progress = TotalDownloadBytes == 0 ? 1f : (float)CurrentDownloadBytes / TotalDownloadBytes;
                OnDownloadProgressCallback?.Invoke(TotalDownloadCount, CurrentDownloadCount, TotalDownloadBytes, CurrentDownloadBytes);
            }
        }

        /// <summary>
        /// Tries the main and fallback URLs in turn, failedTryAgain more times; returns null or the last error.
        /// </summary>
        private async UniTask<string> DownloadFile(PackageFile file)
        {
            string error = null;
            for (int i = 0; i <= _failedTryAgain; i++)
            {
                var remote = _package.Remote;
                string url = i % 2 == 0 ? remote.GetRemoteMainURL(file.FileName) : remote.GetRemoteFallbackURL(file.FileName);
                try
                {
                    byte[] data = await OnFrames(GetBytes(url, _timeout));
                    if (data.Length != file.Size)
                        error = $"File size mismatch : {file.FileName} {data.Length} != {file.Size}";
                    else if (PackageManifest.ComputeMD5(data) != file.MD5)
                        error = $"File MD5 mismatch : {file.FileName}";
                    else
                    {
                        string path = _package.CachePath(file.FileName);
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        File.WriteAllBytes(path + ".tmp", data);
                        File.Move(path + ".tmp", path, true);
                        return null;
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
            }
            return error;
        }
    }

    public sealed class ResourceDownloaderOperation : DownloaderOperation
    {
        internal ResourceDownloaderOperation(ResourcePackage package, List<PackageFile> files, int downloadingMaxNumber, int failedTryAgain, int timeout)
            : base(package, files, downloadingMaxNumber, failedTryAgain, timeout)
        {
        }
    }
}
