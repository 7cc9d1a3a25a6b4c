/*
 * Declares two delegate types and exposes the class to Lua through the XLua attribute.
 */
using XLua;

namespace EventManager
{
    [LuaCallCSharp]
    public class DelegateType
    {
        public delegate void OperationVerify();
        public delegate void ProtoCallback(object proto);
    }
}
