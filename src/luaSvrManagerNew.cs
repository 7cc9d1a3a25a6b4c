using UnityEngine;
using XLua;

/// <summary>
/// This is a lazily created singleton. LuaEnv can only be set inside this class, so it stays null
/// until that happens, and callers must check for it.
/// </summary>
public class luaSvrManagerNew
{
    public LuaEnv LuaEnv { get; private set; }

    private bool isLoaded;

    /// <summary>
    /// IsLoaded is only a stored flag with a public setter, and Lua can also set it through the
    /// wrapper.
    /// </summary>
    public bool IsLoaded
    {
        get { return isLoaded; }
        set { isLoaded = value; }
    }

    public LuaBase LuaProtoDefTbl
    {
        get { return luaProtoDefTbl; }
        private set { luaProtoDefTbl = value; }
    }

    private LuaBase luaProtoDefTbl;

    public static luaSvrManagerNew Instance { get; private set; }

    /// <summary>
    /// This is not thread-safe, and two first calls racing each other could each create an
    /// instance.
    /// </summary>
    public static luaSvrManagerNew getInstance()
    {
        if (Instance == null)
        {
            Instance = new luaSvrManagerNew();
        }

        return Instance;
    }

    /// <summary>
    /// This requires the Lua module LuaMain/Main. Without LuaEnv it only logs an error.
    /// </summary>
    public void DoLuaLoginLogic()
    {
        if (LuaEnv != null)
        {
            LuaEnv.DoString("require 'LuaMain/Main'");
        }
        else
            Debug.LogError("no do lua Login");
    }
}
