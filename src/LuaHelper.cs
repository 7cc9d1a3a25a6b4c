/*
 * Static helpers that wrap device queries, opening URLs and apps, quitting, sprite loading,
 * DOTween value tweens and channel-specific SDK reporting. PurchaseCall and RegisterSucc act only
 * on Android: they read quDaoType from SDKConfigSO and forward to the DouYin or KuaiShou handler,
 * and do nothing for any other channel.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using YooAsset;
using Cysharp.Threading.Tasks;

public static class LuaHelper
{
    public static string GetDevid()
    {
        return AndroidHelper.GetIMEI();
    }


    public static void OpenUrl(string url)
    {
        Application.OpenURL(url);
    }

    public static bool IsPhone()
    {
        return AndroidHelper.IsPhone();
    }


    public static string GetDeviceUniqueIdentifier()
    {
        return UnityEngine.SystemInfo.deviceUniqueIdentifier;
    }

    public static void PurchaseCall(string type, string name, string id, int price)
    {
        // Off Android it returns before logging or touching any SDK.
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }

        Debug.Log($"调用购买回调：{type}  {name} {id} {price}");

        // 找到对应渠道
        SDKConfigSO sdkConfig = SDKConfigSO.GetSO();
        if (sdkConfig.quDaoType == QuDaoType.DouYin)
        {
            BigNumberMgr.PurchaseCall(type, name, id, price);
        }
        else if (sdkConfig.quDaoType == QuDaoType.KuaiShou)
        {
            // The KuaiShou path receives only the price; type, name and id are not passed on.
            SDK_Kuaishou.PurchaseCall(price);
        }
    }

    public static void RegisterSucc()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        // 找到对应渠道
        SDKConfigSO sdkConfig = SDKConfigSO.GetSO();
        if (sdkConfig.quDaoType == QuDaoType.DouYin)
        {
            BigNumberMgr.RegisterSucc();
        }
        else if (sdkConfig.quDaoType == QuDaoType.KuaiShou)
        {
            SDK_Kuaishou.RegisterSucc();
        }
    }

    public static void OpenQQ(string qq)
    {
        AndroidClass.OpenQQ(qq);
    }

    /// <summary>
    /// 退出应用
    /// </summary>
    public static void QuitApplication()
    {
        Application.Quit();
    }

    /// <summary>
    /// 异步加载Sprite并设置给Image
    /// </summary>
    public static void SetSprite(this Image img, string sprite)
    {
        // sprite is a bare name: "icon" becomes "<UIAtlasFolder>/icon.png".
        string path = ResDefine.UIAtlasFolder + $"/{sprite}.png";
        // The cancellation token is tied to the Image's destruction, so a load that finishes after
        // the Image is destroyed does not assign to it.
        SingletonMono<ResManager>.Instance.LoadAsyncWithCallback_AutoRelease<Sprite>(path, (asset) =>
        {
            img.sprite = asset;
        }, img.GetCancellationTokenOnDestroy());
    }

    public static Tween TweenValue(this Image img, float value, float duration)
    {
        // Killing img's existing tweens lets a new call replace a running one. SetTarget registers
        // the new tween under img so the next DOKill finds it.
        img.DOKill();
        return img.DOFillAmount(value, duration).SetTarget(img);
    }

    public static Tween TweenValue(this Slider slider, float value, float duration)
    {
        slider.DOKill();
        return slider.DOValue(value, duration).SetTarget(slider);
    }
}
