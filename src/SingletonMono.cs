/*
 * A self-creating singleton: Instance builds a GameObject named "__Instance" plus the type name,
 * adds T, runs InternalInit and records __selfObj. Static fields are separate for each T. After
 * application quit, Instance returns null because _isQuit never resets. ForceDestroy and OnDestroy
 * both go through OnSelfDestroy, which clears the static reference, so overrides must call base.
 */
using UnityEngine;

/// <summary>
/// 单件类 - Mono版本
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class SingletonMono<T> : MonoBehaviour where T : SingletonMono<T>
{
    // 是否准备退出
    private static bool _isQuit = false;
    private static T _instance;
    /// <summary>
    /// Set only on instances made by Instance. A T added by other means has it null, so its
    /// OnDestroy does not clear _instance.
    /// </summary>
    private T __selfObj;

    public static T Instance
    {
        get
        {
            if (_isQuit)
            {
                return null;
            }
            
            if (_instance == null)
            {
                var gameObj = new GameObject("__Instance" + typeof(T));
                _instance = gameObj.AddComponent<T>();
                _instance.InternalInit();
                _instance.__selfObj = _instance;
            }
            return _instance;
        }
    }
    
    protected virtual void OnApplicationQuit()
    {
        // Set first so any Instance access during shutdown returns null instead of creating a new
        // object.
        _isQuit = true;
        GameObject instanceGo = null;
        if (_instance != null)
        {
            instanceGo = _instance.gameObject;
        }
        _instance = null;
        __selfObj = null;
        if (instanceGo != null)
        {
            DestroyImmediate(instanceGo);
        }
    }
    
    // 强制销毁自己，用于某些需要重新创建的情况
    public static void ForceDestroy(bool immediately = false)
    {
        if (_instance == null)
        {
            return;
        }
        GameObject instanceGo = _instance.gameObject;
        // References are cleared before destruction, so the later OnDestroy sees __selfObj as null
        // and skips a second OnSelfDestroy. With deferred Destroy, Instance already returns a
        // fresh object while the old one still exists.
        _instance.OnSelfDestroy();
        if (immediately)
        {
            DestroyImmediate(instanceGo);
        }
        else
        {
            Destroy(instanceGo);    
        }
    }

    //--------------------------------------------------------------------

    private void OnDestroy()
    {
        if (__selfObj == null)
        {
            return;
        }
        OnSelfDestroy();
    }
    
    protected virtual void InternalInit()
    {
        
    }

    protected virtual void OnSelfDestroy()
    {
        if (_instance == null)
        {
            return;
        }
        _instance = null;
        __selfObj = null;
    }

    public static bool IsCreate()
    {
        return _instance != null;
    }
}
