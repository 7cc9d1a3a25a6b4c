/*
 * Calls Java methods by name on the Unity Android activity, for Lua and the C# code. The activity
 * is looked up once through the UnityPlayer class's static currentActivity field and then kept in
 * a static cache. PreInit, StartIntentByUrl and CallAndroid each send their call through that
 * cached object.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
public class AndroidClass : IAndroidClass
{
    private static AndroidJavaObject _currentActivity;
    //当前Activity，安卓开发中上下文对象
    public static AndroidJavaObject CurrentActivity
    {
        get
        {
            // The lookup runs only while the cache is null, so the activity is fetched on first
            // use. After that the same object is reused and never fetched again.
            if (_currentActivity == null)
                _currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
            return _currentActivity;
        }
    }
    /// <summary>
    /// 调用原生初始化接口
    /// </summary>
    public static void PreInit()
    {
        // Unlike the methods below, this one has no platform check before calling the Java method.
        CurrentActivity.Call("myOnCreator");

    }

    public static void StartIntentByUrl(string url)
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        CurrentActivity.Call("StartIntentByUrl", url);
    }


    public static void OpenQQ(string qqNum)
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        // Appends the number unchanged to the fixed chat URL and passes it to StartIntentByUrl.
        StartIntentByUrl("mqqwpa://im/chat?chat_type=wpa&uin=" + qqNum);
    }

    public static void CallAndroid(string func, params object[] values)
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        // Logs the Java method name, then each argument in order, then a separator line, before
        // passing the same array as the Java call's arguments.
        Debug.Log("调用安卓方法：");
        Debug.Log(func);
        foreach (var item in values)
        {
            Debug.Log(item);
        }
        Debug.Log("==================");
        CurrentActivity.Call(func, values);
    }
}
