/*
 * A lazy MonoBehaviour singleton callable from Lua. The first access looks for an active T in the
 * scene, and otherwise adds T to the GameObject named "Singleton". If that object is missing, it
 * logs and Instance stays null. OnDestroy clears the reference so the next access searches again.
 */
using System;
using UnityEngine;
using XLua;

/// <summary>
/// 单件类  适用于mono
/// </summary>
[LuaCallCSharpAttribute]
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance = default(T);

    private static object _lock = new object();

    /// <summary>
    /// 外部通过Singleton.Instance调用。
    /// </summary>
    public static T Instance
    {
        get
        {
            // Unity's overloaded == makes a destroyed instance compare equal to null, which
            // triggers a new search; createInstance checks again inside the lock.
            if (_instance == null)
            {
                lock (_lock)
                {
                    createInstance();
                }
            }
            return _instance;
        }
    }

    public static T getInstance()
    {
        if (_instance == null)
        {
            lock (_lock)
            {
                createInstance();
            }
        }
        return _instance;
    }

    private static void createInstance()
    {
        // 如果_instance为空就在名为Singleton的对象上挂载该脚本组件
        if (_instance == null)
        {
            _instance = UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
            if (_instance == null)
            {
                GameObject obj = GameObject.Find("Singleton");
                if (obj == null)
                {
                    LLog.LogRed("There is no Singleton object in the scene");
                    return;
                }
                // Every singleton type created this way attaches to the same "Singleton"
                // GameObject.
                _instance = obj.AddComponent(typeof(T)) as T;
            }
        }
    }

    /// <summary>
    /// 脚本对象被删除时调用
    /// </summary>
    protected virtual void OnDestroy()
    {
        // Only the registered instance clears the reference; destroying a duplicate leaves it
        // intact.
        if (_instance == this)
        {
            _instance = null;
        }
    }
}
