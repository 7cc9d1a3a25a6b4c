/*
 * Sends and receives framed binary messages over a HiSocket TCP client with a 1 MB buffer. Sends
 * copy a MemoryStream's bytes into an asynchronous write, and write errors go to the base
 * ExceptionEvent instead of being thrown. Received bytes are split into frames of header plus
 * body, and each complete frame is passed to onReceiveMessage as sequence number, protocol id and
 * body stream.
 */
using HiSocket.Tcp;
using System;
using System.IO;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// 这个通信的工具类后面可以复用.下面可以有登录的socket.也可以有游戏的socket.
/// 只要是客户端和服务器连接的,用这个类都可以用
/// </summary>
public class CustomTCPConnection : ClientTcpSocket
{
    public Action<int, int, MemoryStream> onReceiveMessage;
    public event Action<byte[]> OnSendMessage;
    public event Action<byte[]> OnReceiveMessage;
    public CustomTCPConnection() : base(1024 * 1024)
    {
        // Subscribing in the constructor means every instance parses incoming bytes from the
        // start.
        OnReceiveBytes += OnReceiveBytesFromSocket;
    }
    public void SendStream(MemoryStream stream)
    {
        try
        {
            // ToArray copies the stream contents, so the caller may reuse the stream once this
            // call returns.
            TcpClient.GetStream().BeginWrite(stream.ToArray(), 0, (int)stream.Length, this.SendStreamCallback, null);
        }
        catch (Exception e)
        {
            base.ExceptionEvent(new Exception("发送报错.内容:" + e.Message));
        }
    }

    private void SendStreamCallback(IAsyncResult ar)
    {
        try
        {
            // Closes the wait handle before EndWrite, because nothing here waits on it.
            ar.AsyncWaitHandle.Close();
            TcpClient.GetStream().EndWrite(ar);
        }
        catch (Exception e)
        {
            base.ExceptionEvent(new Exception("发送报错.内容:" + e.Message));
        }
    }
    /// <summary>
    /// 当正式收到服务端发送过来的数据是被触发的.
    /// 在Unity中.不在继承Mono类中.可以用一个委托.进行事件的回调.
    /// </summary>
    /// <param name="buffer"></param>
    void OnReceiveBytesFromSocket(HiSocket.Tcp.IBlockBuffer<byte> buffer)
    {
        try
        {
            // Ten bytes is the header: 4-byte size, 4-byte sequence, 2-byte protocol id; size counts
            // the bytes after itself, so the body is size - 6 (size 16 gives a 10-byte body).
            while (buffer.Index >= 10)
            {
                int size = (int)BlockBuffer<byte>.Read4Byte(buffer.TryRedaFromHeadNoChange(4));
                // The length prefix is only peeked, so an incomplete frame stays whole in the
                // buffer. For example, with 15 bytes buffered and size 16, the check 20 > 15
                // returns and the frame is parsed again after more bytes arrive.
                if (size + 4 > buffer.Index)
                {
                    return;
                }
                // Skips the length already read by the peek above.
                buffer.ReadFromHead(4);
                int serverNo = (int)BlockBuffer<byte>.Read4Byte(buffer.ReadFromHead(4));
                var protoID = BlockBuffer<byte>.Read2Byte(buffer.ReadFromHead(2));
                var stream = BlockBuffer<byte>.Read2Stream(buffer.ReadFromHead(size - 6), size - 6);
                // A frame is dropped with nothing raised if no handler is attached.
                if (onReceiveMessage != null) onReceiveMessage(serverNo, protoID, stream);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("读取协议报错============");
            Debug.LogError(e.Message);
            // Rethrows after logging, so the error reaches HiSocket's caller.
            throw;
        }
    }
}
