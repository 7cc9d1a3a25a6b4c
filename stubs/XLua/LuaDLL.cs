// xLua stand-in (own code, written from this project's callers): the Lua API the wraps call, a thin layer over KeraLua's Lua 5.4.
// A C# function must never raise a Lua error itself (a longjmp would cross managed frames), so luaL_error returns an error mark
// that the Lua closure around every C# function (Utils.PushCSFunction) turns into a Lua error.
using System;
using System.Text;
using KeraLua;

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    namespace LuaDLL
    {
        public delegate int lua_CSFunction(IntPtr L);

        public static class Lua
        {
            internal static readonly IntPtr ErrorMark = new IntPtr(0x7E5);

            internal static KeraLua.Lua S(IntPtr L)
            {
                return KeraLua.Lua.FromIntPtr(L);
            }

            public static int lua_gettop(IntPtr L)
            {
                return S(L).GetTop();
            }

            public static LuaTypes lua_type(IntPtr L, int idx)
            {
                return (LuaTypes)S(L).Type(idx);
            }

            public static bool lua_isnil(IntPtr L, int idx)
            {
                return S(L).IsNil(idx);
            }

            public static bool lua_toboolean(IntPtr L, int idx)
            {
                return S(L).ToBoolean(idx);
            }

            public static double lua_tonumber(IntPtr L, int idx)
            {
                return S(L).ToNumber(idx);
            }

            public static int xlua_tointeger(IntPtr L, int idx)
            {
                KeraLua.Lua s = S(L);
                return s.IsInteger(idx) ? (int)s.ToInteger(idx) : (int)s.ToNumber(idx);
            }

            public static string lua_tostring(IntPtr L, int idx)
            {
                KeraLua.Lua s = S(L);
                LuaType t = s.Type(idx);
                if (t != LuaType.String && t != LuaType.Number) return null;
                // A number is converted on a copy, so a key under lua_next stays a number.
                s.PushCopy(idx);
                byte[] bytes = s.ToBuffer(-1, false);
                s.Pop(1);
                return Encoding.UTF8.GetString(bytes);
            }

            public static void lua_pushboolean(IntPtr L, bool value)
            {
                S(L).PushBoolean(value);
            }

            public static void lua_pushnumber(IntPtr L, double value)
            {
                S(L).PushNumber(value);
            }

            public static void xlua_pushinteger(IntPtr L, int value)
            {
                S(L).PushInteger(value);
            }

            public static void lua_pushstring(IntPtr L, string value)
            {
                if (value == null) S(L).PushNil();
                else S(L).PushBuffer(Encoding.UTF8.GetBytes(value));
            }

            public static int luaL_error(IntPtr L, string message)
            {
                S(L).PushLightUserData(ErrorMark);
                lua_pushstring(L, message);
                return 2;
            }
        }
    }
}
