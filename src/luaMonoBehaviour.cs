/*
 * Lets a Unity component attach a Lua module to itself. It either hands itself to a
 * SpecialUnityEventBase2 on the same object or requires the module named by bindScript and calls
 * its result with the component.
 */
using UnityEngine;
using XLua;

public class luaMonoBehaviour : MonoBehaviour
{
    public string bindScript = "";

    [LuaCallCSharp]
    public void loadLuaScript()
    {
        if (luaSvrManagerNew.Instance.LuaEnv == null) return;

        SpecialUnityEventBase2 specialUEvent = this.GetComponent<SpecialUnityEventBase2>();
        if (specialUEvent != null)
        {
            specialUEvent.luaSelf = this;
            specialUEvent.reinitEnv();
        }
        else
        {
            // Lua errors from require or from the module call are caught by xpcall and printed,
            // not raised into C#.
            object[] results = luaSvrManagerNew.Instance.LuaEnv.DoString(
                "return function(obj, script) local ok, err = xpcall(function() require(script)(obj) end, ERR_HANDLER); if not ok then print('do local lua file err: ', err) end end");
            LuaFunction bindFunc = (results != null && results.Length > 0) ? results[0] as LuaFunction : null;
            if (bindFunc != null)
            {
                bindFunc.Call(this, bindScript);
                bindFunc.Dispose();
            }
        }
    }
}
