/*
 * Binds network.protobuf.ClientNetwork for Lua. Each instance gets six methods, getters for
 * TcpConnection and the three callback fields, and setters for those callbacks. The class table
 * gets a static Instance getter plus a getter and setter for the static _bLoginOut flag. Instance
 * callbacks read self from stack index 1 and their arguments from index 2 on; static accessors
 * have no self, so the static setter reads its value from index 1. Lua functions assigned to the
 * callback fields become C# delegates, which is how Lua receives connect, disconnect and exception
 * notifications.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    public class networkprotobufClientNetworkWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(network.protobuf.ClientNetwork);
            // The counts 6, 4, 3 match the six methods, four getters and three setters below.
            // TcpConnection has a getter only.
            Utils.BeginObjectRegister(type, L, translator, 0, 6, 4, 3, -1);

            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", new LuaCSFunction(_m_Init));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Connect", new LuaCSFunction(_m_Connect));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsConnected", new LuaCSFunction(_m_IsConnected));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "HeartBeat", new LuaCSFunction(_m_HeartBeat));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendFromCS", new LuaCSFunction(_m_SendFromCS));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CloseSocket", new LuaCSFunction(_m_CloseSocket));

            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TcpConnection", new LuaCSFunction(_g_get_TcpConnection));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "socketConnectCallback", new LuaCSFunction(_g_get_socketConnectCallback));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "socketDisconnectCallback", new LuaCSFunction(_g_get_socketDisconnectCallback));
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onException", new LuaCSFunction(_g_get_onException));

            Utils.RegisterFunc(L, Utils.SETTER_IDX, "socketConnectCallback", new LuaCSFunction(_s_set_socketConnectCallback));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "socketDisconnectCallback", new LuaCSFunction(_s_set_socketDisconnectCallback));
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onException", new LuaCSFunction(_s_set_onException));

            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 2 and 1 match the static getters for Instance and _bLoginOut and the single
            // static setter for _bLoginOut.
            Utils.BeginClassRegister(type, L, new LuaCSFunction(__CreateInstance), 1, 2, 1);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", new LuaCSFunction(_g_get_Instance));
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "_bLoginOut", new LuaCSFunction(_g_get__bLoginOut));
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "_bLoginOut", new LuaCSFunction(_s_set__bLoginOut));
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only an argument-free call constructs an object, and the new object has no
                // connection until Init is called on it.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    network.protobuf.ClientNetwork result = new network.protobuf.ClientNetwork();
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to network.protobuf.ClientNetwork constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Init also makes this object the static ClientNetwork.Instance, so calling Init
                // on a second object moves Instance to that object.
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                self.Init();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Connect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // Arguments follow self. For client:Connect(host, 9000), host is at index 2 and
                // 9000 at index 3, and xlua_tointeger converts the Lua number to an int.
                string host = LuaAPI.lua_tostring(L, 2);
                int port = LuaAPI.xlua_tointeger(L, 3);
                // Connect uses the TcpConnection built by Init. Calling it before Init throws, and
                // the catch reports that as a Lua error.
                self.Connect(host, port);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_IsConnected(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // IsConnected returns false instead of throwing when Init has not run or no socket
                // exists, so Lua can poll it at any time.
                bool connected = self.IsConnected();
                LuaAPI.lua_pushboolean(L, connected);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_HeartBeat(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // HeartBeat passes Unity's Time.time to the connection and, like Connect, needs
                // Init to have run first.
                self.HeartBeat();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_SendFromCS(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                global::ProtoID protoId;
                // The protocol id is read from index 2 through the translator's typed Get, and the
                // message body from index 3 as a plain object.
                translator.Get<global::ProtoID>(L, 2, out protoId);
                object msgBody = translator.GetObject(L, 3, typeof(object));
                // SendFromCS casts the body to a protobuf IMessage. Passing any other value throws
                // InvalidCastException, which becomes a Lua error here.
                self.SendFromCS(protoId, msgBody);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_CloseSocket(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // CloseSocket does nothing when Init has not run.
                self.CloseSocket();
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
                // Pushes whichever object last ran Init. Before any Init the static is null, and
                // Lua receives nil.
                translator.Push(L, network.protobuf.ClientNetwork.Instance);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_TcpConnection(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // Hands Lua the connection object itself, so Lua can call its members directly.
                // There is no setter for it.
                translator.Push(L, self.TcpConnection);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get__bLoginOut(IntPtr L)
        {
            try
            {
                // In this static getter there is no self, and a plain boolean needs no translator.
                LuaAPI.lua_pushboolean(L, network.protobuf.ClientNetwork._bLoginOut);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_socketConnectCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // Pushes the stored delegate; the field starts out null until a setter assigns it.
                translator.Push(L, self.socketConnectCallback);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_socketDisconnectCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.socketDisconnectCallback);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _g_get_onException(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.onException);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set__bLoginOut(IntPtr L)
        {
            try
            {
                // In this static setter the new value is at index 1 because no self is passed. Lua
                // truthiness applies, so only nil and false clear the flag.
                network.protobuf.ClientNetwork._bLoginOut = LuaAPI.lua_toboolean(L, 1);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_socketConnectCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // The Lua function at index 2 is wrapped as Action<bool, string>. ClientNetwork
                // calls it with the connect result and error text from a timer, not from inside
                // the network callback.
                self.socketConnectCallback = translator.GetDelegate<Action<bool, string>>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_socketDisconnectCallback(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // This is wrapped as Action<string>. ClientNetwork invokes it with the error text
                // when it handles a disconnect.
                self.socketDisconnectCallback = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _s_set_onException(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                network.protobuf.ClientNetwork self = (network.protobuf.ClientNetwork)translator.FastGetCSObj(L, 1);
                // The Lua function at index 2 is wrapped as Action<string> and stored on the
                // instance.
                self.onException = translator.GetDelegate<Action<string>>(L, 2);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
