// xLua stand-in (own code, written from this project's callers): the marking attributes. They only mark; the runtime binds by reflection.
using System;

namespace XLua
{
    public enum GenFlag
    {
        None = 0
    }

    public class LuaCallCSharpAttribute : Attribute
    {
        public LuaCallCSharpAttribute(GenFlag flag = GenFlag.None)
        {
        }
    }

    public class BlackListAttribute : Attribute
    {
    }

    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
