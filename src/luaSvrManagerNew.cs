using UnityEngine;
using XLua;

/// <summary>
/// This singleton is created with the class. LuaEnv can only be set inside this class, so it stays null
/// until initialize runs, and callers must check for it.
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

    public static luaSvrManagerNew Instance { get; private set; } = new luaSvrManagerNew();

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

    /// <summary>
    /// 创建Lua环境, require的模块("a.b"或"a/b")从资源包的Lua目录读取
    /// </summary>
    public void initialize()
    {
        LuaEnv = new LuaEnv();
        LuaEnv.AddLoader(LoadLuaFile);
    }

    private byte[] LoadLuaFile(ref string filepath)
    {
        filepath = ResDefine.LuaAssetFolder + "/" + filepath.Replace('.', '/') + ".lua";
        return ResManager.Instance.LoadLuaFileBytes(filepath);
    }

    public void CallLuaOnApplicationPause(bool pause)
    {
        CallLuaGlobal("OnApplicationPause", pause);
    }

    public void CallLuaOnApplicationFocus(bool focus)
    {
        CallLuaGlobal("OnApplicationFocus", focus);
    }

    // Only when Lua defines the global function.
    private void CallLuaGlobal(string name, bool value)
    {
        if (LuaEnv == null) return;
        LuaFunction func = LuaEnv.Global.Get<LuaFunction>(name);
        if (func == null) return;
        func.Call(value);
        func.Dispose();
    }
}
