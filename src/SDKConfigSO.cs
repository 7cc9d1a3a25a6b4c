/*
 * Holds build settings for the SDK layer in a ScriptableObject that is loaded from Resources under
 * the name SDKConfigSO and cached in a static field. The per-platform SDKConfig comes from
 * platformSO, and the hot-update URLs are read through it. isJSPPL chooses which online config
 * address is returned.
 */
using network.protobuf;
using System;
using UnityEngine;
using XLua;
using YooAsset;

public class SDKConfigSO : ScriptableObject
{

    [Header("当前平台")]
    public PlatformSO platformSO;

    [Header("渠道")]
    public QuDaoType quDaoType;

    [Header("发布版本")]
    public SDKManagerUrlMode mode;

    [Header("游戏特殊版本")]
    public SpecialVersion specialVersion;

    [Header("资源模式")]
    public HotUpdate.RUN_MODE runMode;

    public bool isJSPPL;

    private static SDKConfigSO _so;
    /// <summary>
    /// Reads platformSO on every access, so a missing PlatformSO throws NullReferenceException.
    /// </summary>
    public SDKConfig Current
    {
        get
        {
            return platformSO.current;
        }
    }
    public string generalConfigUrl
    {
        get {
            if (!isJSPPL)
            {
                return "http://config.example/Config/onlineConfig.json";
            }
            else
            {
                return "http://config.example/Config/JSPPL_onlineConfig.json";
            }
           
        }
    }

    public string DebugHotUpdateUrl
    {
        get
        {
            return platformSO.current.debugHotUpdateUrl;
        }
    }
    public string ReleaseHotUpdateUrl
    {
        get
        {
            return platformSO.current.releaseHotUpdateUrl;
        }
    }

    public static SDKConfigSO GetSO()
    {
        // Unity's overloaded null check also reloads when the cached asset was destroyed; if
        // Resources has no asset of that name, null is returned and each later call tries again.
        if (_so == null)
        {
            _so = Resources.Load<SDKConfigSO>("SDKConfigSO");
        }
        return _so;
    }
}

/// <summary>
/// Serializable so Unity can store its fields inside the assets that reference it.
/// </summary>
[Serializable]
public class SDKConfig
{
    public int quDaoID;
    public string apkName;
    public string apkDownload;
    public string debugApkDownload;

    public string debugHotUpdateUrl = "http://203.0.113.10:96/HotUpdate";
    public string releaseHotUpdateUrl = "http://hotupdate.example/HotUpdate";

}


public class SDKManagerJsonObj
{
    public string FastLoginURL;
    public string WxLoginUrl;
    public string AutoLoginUrl;
    public string RealNameUrl;
    public string WxAppId;
    public string WxPartnerId;
    public string WxPayAppId;
    public string WxExtMinProgUserName;
    public string PlatformPayUrl;
}
