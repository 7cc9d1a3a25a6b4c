/*
 * Exposes luaMonoBehaviour to Lua through xLua. __Register builds the instance table, holding the
 * loadLuaScript method and the bindScript field, and then the class table, which creates a new
 * component object when called. Each callback finds the ObjectTranslator for the Lua state, reads
 * self from stack index 1 and works on the C# object. Any thrown exception is turned into a Lua
 * error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class luaMonoBehaviourWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::luaMonoBehaviour);
            // The 1, 1, 1 after the leading 0 are the method, getter and setter counts, and they
            // match the three RegisterFunc calls below; keep them in step when a member is added.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "loadLuaScript", new LuaCSFunction(_m_loadLuaScript));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bindScript", new LuaCSFunction(_g_get_bindScript));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bindScript", new LuaCSFunction(_s_set_bindScript));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A constructor call from Lua passes the class table as its only argument, so a
                // stack of exactly 1 means no constructor arguments were given. Any other count
                // falls through to the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    global::luaMonoBehaviour result = new global::luaMonoBehaviour();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to luaMonoBehaviour constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_loadLuaScript(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If self is not a luaMonoBehaviour the cast throws, and the catch below reports
                // it to Lua instead of letting it escape into native code.
                global::luaMonoBehaviour self = (global::luaMonoBehaviour)translator.FastGetCSObj(L, 1);
                self.loadLuaScript();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_bindScript(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaMonoBehaviour self = (global::luaMonoBehaviour)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, self.bindScript);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_bindScript(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaMonoBehaviour self = (global::luaMonoBehaviour)translator.FastGetCSObj(L, 1);
                // The new value sits at index 2, after self; Lua numbers arrive in their string
                // form.
                self.bindScript = LuaAPI.lua_tostring(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
