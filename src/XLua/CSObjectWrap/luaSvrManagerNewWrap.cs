/*
 * Registers luaSvrManagerNew with xLua so Lua can reach the manager singleton. The class table
 * offers getInstance and the static Instance property. Each instance exposes DoLuaLoginLogic, read
 * access to LuaEnv, LuaProtoDefTbl and IsLoaded, and write access to IsLoaded only. Instance
 * callbacks take self from stack index 1, while static ones take no self, and every callback
 * converts a thrown exception into a Lua error. LuaEnv and LuaProtoDefTbl have no registered
 * setters, so Lua can read them but cannot replace them.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class luaSvrManagerNewWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::luaSvrManagerNew);
            // The counts 1, 3, 1 match the one method, three getters and one setter registered
            // below.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 3, 1, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoLuaLoginLogic", new LuaCSFunction(_m_DoLuaLoginLogic));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsLoaded", new LuaCSFunction(_g_get_IsLoaded));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaEnv", new LuaCSFunction(_g_get_LuaEnv));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LuaProtoDefTbl", new LuaCSFunction(_g_get_LuaProtoDefTbl));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsLoaded", new LuaCSFunction(_s_set_IsLoaded));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 1 static getter and 0 static setters match the single Instance getter below,
            // which makes Instance read-only from Lua.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 2, 1, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "getInstance", new LuaCSFunction(_m_getInstance_xlua_st_));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", new LuaCSFunction(_g_get_Instance));
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only an argument-free call constructs an object. It builds a separate object,
                // not the shared Instance, and that object has no LuaEnv until initialize runs on
                // it.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    global::luaSvrManagerNew result = new global::luaSvrManagerNew();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to luaSvrManagerNew constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_getInstance_xlua_st_(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // getInstance creates a new manager only when Instance is null. Instance is
                // assigned when the class is set up, so this normally returns the existing object.
                global::luaSvrManagerNew result = global::luaSvrManagerNew.getInstance();
                translator.Push(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_DoLuaLoginLogic(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaSvrManagerNew self = (global::luaSvrManagerNew)translator.FastGetCSObj(L, 1);
                // DoLuaLoginLogic runs the main Lua script only when LuaEnv exists; otherwise it
                // logs an error and returns, so Lua sees no failure in either case.
                self.DoLuaLoginLogic();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // This is a static getter, so there is no self on the stack and the shared
                // singleton is pushed directly.
                translator.Push(L, global::luaSvrManagerNew.Instance);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_IsLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaSvrManagerNew self = (global::luaSvrManagerNew)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, self.IsLoaded);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_LuaEnv(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaSvrManagerNew self = (global::luaSvrManagerNew)translator.FastGetCSObj(L, 1);
                // Before initialize has run, LuaEnv is null and Lua receives nil.
                translator.Push(L, self.LuaEnv);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_LuaProtoDefTbl(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaSvrManagerNew self = (global::luaSvrManagerNew)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.LuaProtoDefTbl);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_IsLoaded(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::luaSvrManagerNew self = (global::luaSvrManagerNew)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truthiness, where only nil and false give false.
                // Setting IsLoaded to 0 or "" from Lua therefore stores true.
                self.IsLoaded = LuaAPI.lua_toboolean(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
