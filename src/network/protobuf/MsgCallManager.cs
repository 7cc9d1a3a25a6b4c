using EventManager;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace network.protobuf
{
    /// <summary>
    /// Hands received messages from the network thread to the main thread: addMsgObj queues the raw body,
    /// Run (every frame) decodes each with ProtoSerializer.ParseFrom and calls the callback registered for its ProtoID.
    /// </summary>
    [LuaCallCSharp]
    public class MsgCallManager
    {
        private static readonly ConcurrentQueue<NetThreadMsgPackage> msgQueue = new ConcurrentQueue<NetThreadMsgPackage>();
        private static readonly Dictionary<ProtoID, DelegateType.ProtoCallback> callbacks = new Dictionary<ProtoID, DelegateType.ProtoCallback>();

        /// <summary>
        /// 网络线程调用：收到的协议先入队，等主线程 Run 时再解析。
        /// </summary>
        public static void addMsgObj(ProtoID protoID, System.IO.MemoryStream stream)
        {
            msgQueue.Enqueue(new NetThreadMsgPackage(protoID, stream));
        }

        /// <summary>
        /// 主线程每帧调用：解析队列中的协议并回调。
        /// </summary>
        public static void Run()
        {
            while (msgQueue.TryDequeue(out var package))
            {
                using (package)
                {
                    try
                    {
                        object proto = ProtoSerializer.ParseFrom(package.id, package.stream);
                        if (proto == null)
                        {
                            Debug.LogError($"未知协议:{package.id}");
                            continue;
                        }
                        new MsgObject(package.id, proto).RunCallback();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError($"协议处理报错:{package.id} {e}");
                    }
                }
            }
        }

        public static void RunCallback(ProtoID protoID, object proto)
        {
            if (callbacks.TryGetValue(protoID, out var callback))
                callback(proto);
        }

        /// <summary>
        /// Registers the one handler of a message id, replacing any earlier one.
        /// </summary>
        public static void AddCallback(ProtoID protoID, DelegateType.ProtoCallback callback)
        {
            callbacks[protoID] = callback;
        }

        public static void RemoveCallback(ProtoID protoID)
        {
            callbacks.Remove(protoID);
        }
    }
}
