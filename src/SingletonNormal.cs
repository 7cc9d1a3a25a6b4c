/*
 * A plain C# lazy singleton, separate for each T. Instance builds it with new T() and calls
 * InternalInit. ForceDestroy drops the static reference through OnSelfDestroy, so the next access
 * builds a fresh object; nothing else is released.
 */
using UnityEngine;

/// <summary>
/// 单件类 - 普通C#版本，new就创建的那种
/// 注意：此种单例全局不会释放，所以慎用它来存放全局资源引用，导致的资源泄露不关Unity的事！
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class SingletonNormal<T> where T : SingletonNormal<T>, new()
{
    static T _instance = null;

    public static T Instance
    {
        get
        {
            // lua中不能使用lock，所以此处定义为非线程安全，尽可能在非多线程情况调用
            if (_instance == null)
            {
                // The instance is stored before InternalInit runs, so InternalInit can use
                // Instance without creating a second object.
                _instance = new T();
                _instance.InternalInit();
            }
            return _instance;
        }
    }
    
    protected virtual void InternalInit()
    {
        
    }

    public static void ForceDestroy()
    {
        if (_instance == null)
        {
            return;
        }
        _instance.OnSelfDestroy();
    }

    protected virtual void OnSelfDestroy()
    {
        // An override that skips base keeps the old instance alive.
        _instance = null;
    }

    public static bool IsCreate()
    {
        return _instance != null;
    }
}
