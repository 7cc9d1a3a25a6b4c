/*
 * Provides a lazily created ClientNetwork singleton that wraps CustomTCPConnection. Init must run
 * before Connect or any send, because it creates the connection and subscribes to its events.
 * Connect, disconnect and exception events update _isConnect and are forwarded to the public
 * callbacks after switching to the main thread. Received messages go to MsgCallManager keyed by
 * protocol ID. Outgoing messages arrive either as ready streams or as objects serialized by
 * ProtoSerializer. They are limited to 64 KiB, numbered from _clientNo, and framed by MsgSaving.
 * MsgHeader reads back the same 10-byte header layout that MsgSaving writes.
 */
using Cysharp.Threading.Tasks;
using System;
using UnityEngine;
using XLua;

namespace network.protobuf
{
    [LuaCallCSharp]
    public class ClientNetwork
    {
        #region 静态变量
        public static bool _bLoginOut = false;   //用户退出登录
        private static ClientNetwork instance;
        /// <summary>
        /// Created on first access without calling Init, so Init is a separate required step.
        /// </summary>
        public static ClientNetwork Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ClientNetwork();
                }
                return instance;
            }
        }
        #endregion

        #region 成员
        public Action<bool, string> socketConnectCallback;
        public Action<string> socketDisconnectCallback;
        public Action<string> onException;
        private CustomTCPConnection tcpConnection;
        public CustomTCPConnection TcpConnection
        {
            get { return tcpConnection; }
        }
        private bool _isConnect; //socket连接状态
        private int _serverNo;
        private ulong _clientNo;
        #endregion

        #region 方法
        public void Init()
        {
            tcpConnection = new CustomTCPConnection();
            tcpConnection.OnConnected += ()=> 
            {
                OnSocketConnect(true);
            };
            // A disconnect is reported only when the last known state was connected. CloseSocket
            // and the exception path both clear _isConnect first, so a disconnect raised after
            // either of them is not reported.
            tcpConnection.OnDisconnected += ()=> 
            {
                if (!_isConnect)
                    return;
                OnSocketConnect(false, "链接失败");
            };
            tcpConnection.OnException += TcpConnection_OnException;
            tcpConnection.onReceiveMessage += OnReceiveMessage;
            // Sequence numbers restart with every Init. The first message sent afterwards carries
            // 1.
            _clientNo = 0;
        }

        private void TcpConnection_OnException(Exception ex)
        {
            if (tcpConnection == null)
                return;
            // Clears the connected flag before the thread switch. It rechecks tcpConnection
            // because CloseSocket may have nulled it in the meantime. Only the exception's message
            // text reaches onException.
            async UniTask exceptionAsync()
            {
                _isConnect = false;
                if (tcpConnection == null)
                    return;
                await UniTask.SwitchToMainThread();
                onException?.Invoke(ex.Message);
            }
            // Starts the task without awaiting it, so the event handler returns at once.
            UniTask.Create(exceptionAsync);
        }

        private void OnReceiveMessage(int serverNo, int protoID, System.IO.MemoryStream stream)
        {
            // An ID with no matching ProtoID member logs as its number.
            LLog.LogNet($"接受协议:{(ProtoID)protoID}");
            _serverNo = serverNo;
            MsgCallManager.addMsgObj((ProtoID)protoID, stream);
        }

        private void OnSocketConnect(bool success, string errMessage = null)
        {
            // Set before the async part, so IsConnected reflects the change at once while the
            // callback waits for the main thread.
            _isConnect = success;
            async UniTask connectAsync()
            {
                Debug.Log($"OnSocketConnectsocket连接回调。。。。{success}   {errMessage}");
                await UniTask.SwitchToMainThread();
                socketConnectCallback?.Invoke(success, errMessage);
            }
            UniTask.Create(connectAsync);
        }

        public void Connect(string ip, int port)
        {
            this.tcpConnection.Connect(ip, port);
        }

        public bool IsConnected()
        {
            return _isConnect;
        }

        [BlackList]
        public void SendMessage(int idMsg, System.IO.MemoryStream stream)
        {
            // The body plus the 2-byte ID may not exceed 65536. A 65534-byte body passes, and a
            // 65535-byte body throws before any sequence number is used.
            if (stream.Length + 2 > 1024 * 64)
            {
                throw new Exception("Message Length is too large");
            }
            LLog.LogNet($"发送协议:{(ProtoID)idMsg}");
            _clientNo++;
            MsgSaving sending = new MsgSaving((ProtoID)idMsg, stream, _clientNo);
            // The key argument is null, and GetStreamToSend never reads it.
            var data = sending.GetStreamToSend(null);
            tcpConnection.SendStream(data);
        }
        public void HeartBeat()
        {
            SendFromCS(ProtoID.cs_common_heartbeat, new cs_common_heartbeat());
        }

        public void SendFromCS(ProtoID protoID, object msg)
        {
            MsgSaving sending = GenerateStreamFromProto(protoID, msg);
            System.IO.MemoryStream data = sending.GetStreamToSend(null);

            tcpConnection.SendStream(data);
        }

        protected virtual MsgSaving GenerateStreamFromProto(ProtoID protoType, object msg)
        {
            System.IO.MemoryStream mem = new System.IO.MemoryStream();
            // Serialization happens before the size check, so an oversized message fails only
            // after it has been fully encoded.
            ProtoSerializer.Serialize(protoType, mem, msg);

            if (mem.Length + 2 > 1024 * 64)
            {
                throw new Exception("Message Length is too large");
            }
            this._clientNo++;
            return new MsgSaving(protoType, mem, this._clientNo);
        }

        public void CloseSocket()
        {
            _isConnect = false;
            Debug.Log("关闭socket");
            // After this, Connect and every send dereference null until Init runs again.
            tcpConnection?.Dispose();
            tcpConnection = null;
        }
        #endregion
    }
    #region 网络线程消息体
    /*网络线程 数据包*/
    public class NetThreadMsgPackage : IDisposable
    {
        public System.IO.MemoryStream stream;
        public ProtoID id;

        private bool _disposed = false;

        public NetThreadMsgPackage(ProtoID id, System.IO.MemoryStream stream)
        {
            this.id = id;
            this.stream = stream;
        }

        /// <summary>
        /// The disposing flag only controls clearing id. The stream is disposed on both paths,
        /// including the finalizer path.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    id = 0;
                }

                if (stream != null)
                {
                    stream.Dispose();
                }
                stream = null;
                this._disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~NetThreadMsgPackage()
        {
            Dispose(false);
        }
    }

    /*包含callback式的消息，更新线程处理后会调用callback*/
    public struct MsgObject
    {
        public ProtoID _protoType;
        public object _proto;

        public MsgObject(ProtoID protoType, object proto)
        {
            this._protoType = protoType;
            this._proto = proto;
        }

        public void RunCallback()
        {
            // Hands the stored ID and decoded object to MsgCallManager, which dispatches the
            // callback.
            MsgCallManager.RunCallback(_protoType, _proto);
        }

    }

    /*发送消息体*/
    public struct MsgSaving
    {
        public ProtoID _protoType;
        System.IO.MemoryStream _stream;
        ulong _sn;

        public MsgSaving(ProtoID protoType, System.IO.MemoryStream stream, ulong sn)
        {
            this._protoType = protoType;
            this._stream = stream;
            this._sn = sn;
        }

        /// <summary>
        /// The frame is a 4-byte length of body+6, then the low 4 bytes of the sequence number,
        /// then the low 2 bytes of the ID, then the body, each number written big-endian on a
        /// little-endian host. For a 10-byte body with sequence 1 and ID 258, the frame is 00 00 00
        /// 10 | 00 00 00 01 | 01 02, followed by the body, 20 bytes in total.
        /// </summary>
        public System.IO.MemoryStream GetStreamToSend(byte[] encryptKey)
        {
            System.IO.MemoryStream data = new System.IO.MemoryStream();

            {
                byte[] lengthBytes = BitConverter.GetBytes((int)_stream.Length + 2 + 4);
                for (int i = 3; i >= 0; i--)
                {
                    data.WriteByte(lengthBytes[i]);
                }

                byte[] sn = BitConverter.GetBytes(this._sn);
                for (int i = 3; i >= 0; i--)
                {
                    data.WriteByte(sn[i]);
                }

                byte[] btid = BitConverter.GetBytes((int)this._protoType);
                data.WriteByte(btid[1]);
                data.WriteByte(btid[0]);
            }

            // WriteTo copies the stream's whole contents regardless of its Position.
            _stream.WriteTo(data);
            return data;
        }
    }
    #endregion

    #region Protobuf
    /// <summary>
    /// Pairs a socket with a 1024-byte receive buffer and a MemoryStream for accumulating received
    /// bytes.
    /// </summary>
    public class MsgStream
    {
        public System.Net.Sockets.Socket workSocket = null;
        public const int BufferSize = 1024;
        public byte[] buffer = new byte[BufferSize];
        public System.IO.MemoryStream stream = new System.IO.MemoryStream();
    }
    public class MsgHeader
    {
        uint _sumLen = 0;
        uint _dlsn = 0;
        public uint sumLen { get { return this._sumLen; } }
        public uint dlsn { get { return this._dlsn; } }

        ProtoID _id = 0;
        public ProtoID id { get { return this._id; } }

        /// <summary>
        /// Decodes the header big-endian: bytes 0-3 are sumLen, 4-7 are dlsn and 8-9 are the ID.
        /// Bytes 00 00 00 10 give a sumLen of 16. A buffer shorter than 10 bytes leaves every field
        /// at zero.
        /// </summary>
        public void ReadHeaderFromBuffer(byte[] buffer)
        {
            if (buffer.Length < 10) //包头长度4+4+1+1
                return;
            for (int i = 0; i < 4; i++)
                _sumLen = _sumLen * 256 + buffer[i];

            for (int i = 4; i < 8; i++)
                _dlsn = _dlsn * 256 + buffer[i];

            uint id = 0;
            for (int i = 8; i < 10; i++)
                id = id * 256 + buffer[i];
            _id = (ProtoID)id;
        }
    }
    #endregion
}
