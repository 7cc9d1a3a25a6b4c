/*
 * Binds object_c.ObjectCCallback for Lua. Each instance exposes BuyItem_AppStore_Callback and
 * read/write access to the _payCallBack delegate. The class table exposes read/write access to the
 * static strings _deviceUUID and _IDFA. Lua can install a function as _payCallBack and then
 * trigger the purchase path by calling BuyItem_AppStore_Callback with four strings. Instance
 * callbacks read self from index 1, static setters read their value from index 1 because no self
 * is passed, and thrown C# exceptions come back to Lua as errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class object_cObjectCCallbackWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(object_c.ObjectCCallback);
            // The 1, 1, 1 match the one method and the getter and setter for _payCallBack
            // registered below.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "BuyItem_AppStore_Callback", new LuaCSFunction(_m_BuyItem_AppStore_Callback));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "_payCallBack", new LuaCSFunction(_g_get__payCallBack));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "_payCallBack", new LuaCSFunction(_s_set__payCallBack));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 2 and 2 match the static getters and setters for _deviceUUID and _IDFA.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 2, 2);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "_deviceUUID", new LuaCSFunction(_g_get__deviceUUID));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "_IDFA", new LuaCSFunction(_g_get__IDFA));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "_deviceUUID", new LuaCSFunction(_s_set__deviceUUID));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "_IDFA", new LuaCSFunction(_s_set__IDFA));
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only an argument-free call constructs a new object.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    object_c.ObjectCCallback result = new object_c.ObjectCCallback();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to object_c.ObjectCCallback constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_BuyItem_AppStore_Callback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object_c.ObjectCCallback self = (object_c.ObjectCCallback)translator.FastGetCSObj(L, 1);
                // The four strings are read from indexes 2 to 5 in the order of the C# parameters.
                // For obj:BuyItem_AppStore_Callback(p, t, u, r), p is at index 2 and r at index 5.
                string productIdentifier = LuaAPI.lua_tostring(L, 2);
                string transactionIdentifier = LuaAPI.lua_tostring(L, 3);
                string userId = LuaAPI.lua_tostring(L, 4);
                string receipt = LuaAPI.lua_tostring(L, 5);
                self.BuyItem_AppStore_Callback(productIdentifier, transactionIdentifier, userId, receipt);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get__payCallBack(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object_c.ObjectCCallback self = (object_c.ObjectCCallback)translator.FastGetCSObj(L, 1);
                // Pushes the stored PayCallBack delegate, which is null until a setter or C# code
                // assigns one.
                translator.Push(L, self._payCallBack);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get__deviceUUID(IntPtr L)
        {
            try
            {
                // The static string getters push the current shared value, and both fields start
                // as null.
                LuaAPI.lua_pushstring(L, object_c.ObjectCCallback._deviceUUID);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get__IDFA(IntPtr L)
        {
            try
            {
                LuaAPI.lua_pushstring(L, object_c.ObjectCCallback._IDFA);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set__payCallBack(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                object_c.ObjectCCallback self = (object_c.ObjectCCallback)translator.FastGetCSObj(L, 1);
                // The Lua function at index 2 is wrapped as a PayCallBack delegate taking the same
                // four strings. BuyItem_AppStore_Callback forwards its arguments to it unchanged.
                self._payCallBack = translator.GetDelegate<object_c.ObjectCCallback.PayCallBack>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set__deviceUUID(IntPtr L)
        {
            try
            {
                // The value is at index 1, as for every static setter here, and it replaces the
                // shared value for every user of the class.
                object_c.ObjectCCallback._deviceUUID = LuaAPI.lua_tostring(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set__IDFA(IntPtr L)
        {
            try
            {
                object_c.ObjectCCallback._IDFA = LuaAPI.lua_tostring(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
