// xLua stand-in (own code, written from this project's callers): the register calls the generated wraps make. Object register
// leaves meta, methods, getters, setters at -4..-1; class register leaves class, class meta, getters, setters at -4..-1.
using System;
using System.Collections.Generic;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua
{
    public static class Utils
    {
        public const int GETTER_IDX = -2;
        public const int METHOD_IDX = -3;
        public const int SETTER_IDX = -1;
        public const int CLS_IDX = -4;
        public const int CLS_GETTER_IDX = -2;
        public const int CLS_SETTER_IDX = -1;

        private static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
        private static readonly KeraLua.LuaFunction dispatcher = Dispatch;

        // Every C# function reaches Lua as this one native entry with the function's number as upvalue.
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Dispatch(IntPtr L)
        {
            LuaCSFunction f;
            lock (functions)
            {
                f = functions[(int)LuaAPI.S(L).ToInteger((int)LuaRegistry.Index - 1)];
            }
            try
            {
                return f(L);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        // Pushes f wrapped in a Lua closure that raises the error a C# function reports.
        internal static void PushCSFunction(IntPtr L, LuaCSFunction f)
        {
            int id;
            lock (functions)
            {
                id = functions.Count;
                functions.Add(f);
            }
            KeraLua.Lua s = LuaAPI.S(L);
            s.RawGetInteger(LuaRegistry.Index, ObjectTranslatorPool.Instance.Find(L).helper.wrap);
            s.PushInteger(id);
            s.PushCClosure(dispatcher, 1);
            s.PCall(1, 1, 0);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, LuaCSFunction func)
        {
            LuaAPI.lua_pushstring(L, name);
            PushCSFunction(L, func);
            LuaAPI.S(L).RawSet(idx < 0 ? idx - 2 : idx);
        }

        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            // Makes four fresh tables and ignores type and type_id, whereas xLua fills the
            // metatable registered under the type's full name.
            KeraLua.Lua s = LuaAPI.S(L);
            s.CreateTable(0, meta_count + 4);
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, LuaCSFunction csIndexer,
            LuaCSFunction csNewIndexer, Type base_type, LuaCSFunction arrayIndexer, LuaCSFunction arrayNewIndexer)
        {
            // Only hands over to the translator, and ignores the indexer, base type and array
            // indexer arguments, which xLua uses to build __index and __newindex, so members the
            // wrap did not register fall back to reflection.
            translator.EndObjectRegister(type, L);
        }

        public static void BeginClassRegister(Type type, IntPtr L, LuaCSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KeraLua.Lua s = LuaAPI.S(L);
            s.CreateTable(0, class_field_count);
            s.CreateTable(0, 3);
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
            ObjectTranslatorPool.Instance.Find(L).pendingCreator = creator;
        }

        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            translator.EndClassRegister(type, L);
        }
    }
}
