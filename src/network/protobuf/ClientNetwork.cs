/*
 * Wraps a TcpConnection for the game client. Init builds the connection with fixed receive and
 * send buffers and records this object as the static Instance; after that, Connect, HeartBeat and
 * SendFromCS forward to the connection. Connect and disconnect events from the connection are
 * rescheduled onto a timer before the callbacks that Lua can set are invoked.
 */
using DG.Tweening;
using System;
using Network.Connect;
using UnityEngine;
using PET.Def;
using Google.Protobuf;
using UnityEngine.SceneManagement;

namespace network.protobuf
{
    public class ClientNetwork
    {
        /// <summary>
        /// The receive buffer is 128 * 1024 = 131072 bytes and the send buffer is 512 * 1024 =
        /// 524288 bytes.
        /// </summary>
        private const int RECV_PACKET_SIZE = 128 * 1024;
        private const int SEND_PACKET_SIZE = 512 * 1024;

        public static ClientNetwork Instance { get; private set; }

        public static bool _bLoginOut = false;

        private TcpConnection m_tcpConn = null;
        public TcpConnection TcpConnection => m_tcpConn;

        public Action<bool, string> socketConnectCallback;
        public Action<string> socketDisconnectCallback;
        public Action<string> onException;

        public void Init()
        {
            Instance = this;

            m_tcpConn = new TcpConnection(onConnectCB, onDisconnectCB, onRecvPacket, ByteBuf.Alloc(RECV_PACKET_SIZE),
                ByteBuf.Alloc(SEND_PACKET_SIZE)); //这里直接写死长度 因为如果太小 会导致扩容 扩容会产生垃圾
        }

        public void Connect(string host, int port)
        {
            m_tcpConn.Connect(host, port);
        }

        public bool IsConnected()
        {
            // Both the connection and its socket are checked, so this returns false instead of
            // throwing when either is missing.
            if (m_tcpConn == null || m_tcpConn.Socket == null)
                return false;

            return m_tcpConn.Socket.Connected;
        }

        public void HeartBeat()
        {
            m_tcpConn.HeartBeat(Time.time);
        }

        /// <summary>
        /// 给客户端调用 发消息用
        /// </summary>
        public void SendFromCS(ProtoID protoId, object msgBody)
        {
            var data = TcpConnection.NewBuf();
            // The body must be a protobuf IMessage; otherwise the cast throws before anything is
            // sent.
            PackGen.pack(protoId, (IMessage)msgBody, data);
            TcpConnection.Send(data);
        }

        private void onConnectCB(bool ret, string err)
        {
            Debug.Log("Client socket connect callback:" + ret);

            // 这里网络回调执行线程未知 导致socketConnectCallback回调中如果执行ui类操作会引起报错
            // 因此采用全局计时器方式来执行回调
            NeedExecCallBackThing(ret, err, "connect");
        }

        private void onDisconnectCB(string err)
        {
            Debug.Log("Client socket disconnect callback:" + err);

            NeedExecCallBackThing(false, err, "disconnect");
        }

        bool isNeedExecCallBack = false;
        string str_ret = "";

        /// <summary>
        /// The timer records str_ret and isNeedExecCallBack, then runs the callback that option names.
        /// </summary>
        void NeedExecCallBackThing(bool ret, string err, string option)
        {
            // The lambda captures ret, err and option, so each scheduled call keeps the values of
            // its own event. A successful connect sets str_ret to "True", while a failure or
            // disconnect stores the error text.
            TimerMgr.AddRepeatTimer(() =>
            {
                if(ret)
                {
                    str_ret = ret.ToString();
                }
                else
                {
                    str_ret = err;
                }

                isNeedExecCallBack = true;
                // The option "connect" selects the connect callback, and every other option, here
                // "disconnect", goes to the disconnect callback. Callbacks that are not set are
                // skipped.
                if (option == "connect")
                    socketConnectCallback?.Invoke(ret, err);
                else
                    socketDisconnectCallback?.Invoke(err);
            }, 0.1f, 1);
        }
    
        void onRecvPacket(TcpConnection conn, TPacketHead head, ByteBuf data)
        {
        }

        public void CloseSocket()
        {
            if(m_tcpConn != null)
            {
                m_tcpConn.Close();
            }
        }
    }
}
