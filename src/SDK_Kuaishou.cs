/*
 * Forwards calls to methods on the current Android activity. Init records the channel and passes
 * the app id, app name and channel; the other calls report a registration and a payment.
 */
using UnityEngine;

public class SDK_Kuaishou : AndroidClass
{
    static string appid = "YOUR_KUAISHOU_APP_ID";
    static string appName = "baoweijiangsi";

    static string _initChannel;
    public static string InitChannel
    {
        get { return _initChannel; }
    }
    public static void Init(string channel)
    {
        _initChannel = channel;
        Debug.LogError("初始化快手:" + appid + "  " + appName + "  " + channel);
        CurrentActivity.Call("SDKKuaishou_init", new object[] { appid, appName, channel });
    }

    //注册成功后调用
    public static void RegisterSucc()
    {
        CurrentActivity.Call("SDKKuaishou_OnRegister");
    }

    //支付调用 price 金额
    public static void PurchaseCall(int price)
    {
        // The price goes to the activity as a string rather than an int.
        CurrentActivity.Call("SDKKuaishou_OnPay", new object[] { price.ToString() });
    }
}
