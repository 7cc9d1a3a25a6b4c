/*
 * Passes game events to an Android-side SDK through Java calls on the current activity. Init
 * stores the channel and starts the SDK. Later purchase reports send that stored channel, so Init
 * has to run first. Off Android, every call does nothing except Init storing the channel.
 */
using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class BigNumberMgr : AndroidClass
{
    private static string _initChannel;
    private static string appid
    {
        get
        {
            // The config flag chooses which of two app ids is sent to the SDK.
            if (SDKConfigSO.GetSO().isJSPPL)
            {
                return "YOUR_APP_ID_ALT";
            }
            return "YOUR_APP_ID";
        }
    }

    public static string InitChannel { get => _initChannel; }

    private static bool isOpenLog = true;

    public static void Init(string channel)
    {
        _initChannel = channel;
        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                // The log switch is passed to the Java side as the string "1" or "0".
                CurrentActivity.Call("InitBigNumber", appid, channel, isOpenLog ? "1" : "0");

            }
            catch (Exception e)
            {
                Debug.LogError("初始化失败!");
                Debug.LogError(e.Message);
                // Rethrown after logging, so the caller still sees the failure.
                throw;
            }
        }
    }
    public static void RegisterSucc()
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        CurrentActivity.Call("RegisterWechat");
    }
    public static void PurchaseCall(string type, string name, string id, int price)
    {
        if (Application.platform != RuntimePlatform.Android)
        {
            return;
        }
        Debug.Log(string.Format("调用购买回调：{0}  {1} {2} {3}", type, name, id, price));
        CurrentActivity.Call("RegisterPurchase", type, name, id, InitChannel, true, price);
    }
}
