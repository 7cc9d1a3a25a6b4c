/*
 * Answers YooAsset's built-in file query with File.Exists on the combined path, which is true only
 * for a file.
 */
using System.IO;
using UnityEngine;
using YooAsset;

/// <summary>
/// 内置资源查询服务：文件是否随包放在 StreamingAssets/YooAssets/包名 下
/// </summary>
public class GameQueryServices : IBuildinQueryServices
{
    public bool QueryStreamingAssets(string packageName, string fileName)
    {
        return File.Exists(Path.Combine(Application.streamingAssetsPath, "YooAssets", packageName, fileName));
    }
}
