// Stand-in of YooAsset (own code): the handles of asset, raw file and scene loads.
using System;
using System.Text;
using Cysharp.Threading.Tasks;

namespace YooAsset
{
    public abstract class OperationHandleBase : IDisposable
    {
        private readonly UniTaskCompletionSource _tcs = new UniTaskCompletionSource();

        public EOperationStatus Status { get; private set; } = EOperationStatus.Processing;
        public string LastError { get; private set; }
        public float Progress { get; internal set; }
        public bool IsValid { get; private set; } = true;

        public bool IsDone
        {
            get { return Status == EOperationStatus.Succeed || Status == EOperationStatus.Failed; }
        }

        internal void Finish(string error)
        {
            LastError = error;
            Status = error == null ? EOperationStatus.Succeed : EOperationStatus.Failed;
            Progress = 1f;
            if (error != null)
                UnityEngine.Debug.LogWarning($"{GetType().Name} failed : {error}");
            InvokeCompleted();
            _tcs.TrySetResult();
        }

        protected abstract void InvokeCompleted();

        /// <summary>
        /// Completes when the load is done, whether it succeeded or failed; see Status.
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
        /// Dispose only marks the handle invalid, and subclasses also drop their data. YooAsset's
        /// Dispose also releases the handle's reference to its loader, so assets no longer
        /// referenced can be unloaded.
        /// </summary>
        public virtual void Dispose()
        {
            IsValid = false;
        }
    }

    public sealed class AssetOperationHandle : OperationHandleBase
    {
        private Action<AssetOperationHandle> _completed;

        public UnityEngine.Object AssetObject { get; internal set; }

        /// <summary>
        /// A callback added after the load is done runs at once.
        /// </summary>
        public event Action<AssetOperationHandle> Completed
        {
            add
            {
                if (IsDone)
                    value?.Invoke(this);
                else
                    _completed += value;
            }
            remove { _completed -= value; }
        }

        protected override void InvokeCompleted()
        {
            _completed?.Invoke(this);
        }

        public override void Dispose()
        {
            base.Dispose();
            AssetObject = null;
        }
    }

    public sealed class RawFileOperationHandle : OperationHandleBase
    {
        private byte[] _data;

        internal RawFileOperationHandle(byte[] data, string error)
        {
            _data = data;
            Finish(error);
        }

        public byte[] GetRawFileData()
        {
            return _data;
        }

        protected override void InvokeCompleted()
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            _data = null;
        }
    }

    /// <summary>
    /// No scene content is loaded: the handle advances its progress over a few frames and succeeds when the package lists the scene.
    /// </summary>
    public sealed class SceneOperationHandle : OperationHandleBase
    {
        private const int LoadFrames = 4;

        internal async UniTaskVoid Run(string error)
        {
            for (int i = 0; i < LoadFrames && error == null; i++)
            {
                Progress = (float)i / LoadFrames;
                await UniTask.Yield();
            }
            if (error != null)
                await UniTask.Yield();
            Finish(error);
        }

        protected override void InvokeCompleted()
        {
        }

        /// <summary>
        /// No scene is unloaded in this stub: the operation succeeds one frame later and the handle
        /// is disposed at once. YooAsset unloads the scene through Unity's SceneManager.
        /// </summary>
        public UnloadSceneOperation UnloadAsync()
        {
            var operation = new UnloadSceneOperation();
            operation.Run().Forget();
            Dispose();
            return operation;
        }
    }
}
