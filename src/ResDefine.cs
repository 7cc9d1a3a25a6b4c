/*
 * Holds the asset path roots and the package name used by the loaders. BgmFolder and
 * EffectSoundFolder are built from SoundFolder when the class is first used.
 */
using UnityEngine;

public class ResDefine
{
    public const string IgnoreAsset = "__ignore";


    /// <summary>
    /// 需放在lua脚本的目录下
    /// </summary>
    public static string LuaAssetFolder = "Assets/luaScripts";
    public static string LuaAssetBundleName = "LuaData";
    public static string ConfigFolder = "Assets/Res/Config";
    public static string SoundFolder = "Assets/Res/Sounds";
    public static string BgmFolder = SoundFolder + "/BGM";
    public static string EffectSoundFolder = SoundFolder + "/Effect";
    public static string UIAtlasFolder = "Assets/Res/UIAtlas";
    /// <summary>
    /// Name under which ResManager creates and destroys the YooAsset package.
    /// </summary>
    public static string DefaultPackage = "Default";

    public static string ResScenePath = "Assets";

    public static string Material = "Assets/Res/Mat";
}

public class LayerDefine
{
    public static string UI = "UI";
}
