/*
 * Binding goes through a function the Lua module returns: require runs the module once and caches
 * it, so every later reinitEnv calls that same function again with luaSelf, and a module returning
 * anything else binds nothing.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 与luaMonoBehaviour挂在同一物体上时接管Lua绑定: luaMonoBehaviour.loadLuaScript设置luaSelf后调用reinitEnv.
/// reinitEnv require luaSelf.bindScript 指定的模块, 并以luaSelf调用它返回的函数; Lua错误直接抛出(LuaException).
/// </summary>
public class SpecialUnityEventBase2 : MonoBehaviour
{
    public luaMonoBehaviour luaSelf;

    public virtual void reinitEnv()
    {
        LuaFunction require = luaSvrManagerNew.Instance.LuaEnv.Global.Get<LuaFunction>("require");
        LuaFunction bindFunc = require.Call(luaSelf.bindScript)[0] as LuaFunction;
        require.Dispose();
        if (bindFunc != null)
        {
            bindFunc.Call(luaSelf);
            bindFunc.Dispose();
        }
    }
}
