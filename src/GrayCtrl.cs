using UnityEngine;
using UnityEngine.UI;
using YooAsset;

[RequireComponent(typeof(Graphic))]
public class GrayCtrl : MonoBehaviour
{
    public Material originalMat;
    public static Material _grayMat;
    static AssetOperationHandle _handler;
    Graphic _target;
    private bool _grayEnable;
    private void Awake()
    {
        _target = GetComponent<Graphic>();
        originalMat = _target.material;
        // Until the shared material has arrived, every new instance waits for it; only the first
        // starts the load, and a finished load that gave no material is started again.
        if (_grayMat == null)
        {
            StartDownload();
        }
    }

    private void StartDownload()
    {
        if (_handler == null || _handler.IsDone)
            _handler = ResManager.Instance.LoadAsync_ManualRelease<Material>(ResDefine.Material + "/UI_Default_Gray.mat");
        _handler.Completed += (asset) =>
        {
            _grayMat = asset.AssetObject as Material;
            // Only this instance refreshes here. The others pick up the gray material on their
            // next SetGrayEnable or OnEnable.
            Refresh();
        };
    }

    public void SetGrayEnable(bool enable)
    {
        _grayEnable = enable;
        Refresh();
    }

    private void OnEnable()
    {
        Refresh();
    }

    public void Refresh()
    {
        // Skipped while inactive. OnEnable applies the stored state later.
        if (_grayMat == null || !gameObject.activeInHierarchy)
            return;
        _target.material = _grayEnable ? _grayMat : originalMat;
    }
}
