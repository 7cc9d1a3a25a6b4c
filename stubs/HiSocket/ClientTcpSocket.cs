// Stand-in for HiSocket's TCP client: a real TcpClient, connected and read on a background task. Received bytes go into a
// BlockBuffer<byte> and raise OnReceiveBytes on that task; failures raise OnException, an end of a live connection OnDisconnected.
using System;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace HiSocket.Tcp
{
    /// <summary>
    /// Connect returns at once, while the connect, OnConnected and the receive loop all run on a
    /// pool task. Each read passes the same BlockBuffer, whose bytes stay until a handler reads
    /// them, so a buffer that fills up ends the connection through OnException. OnDisconnected
    /// fires at most once per connection, and after Dispose, errors from the connect or the receive
    /// loop raise no OnException.
    /// </summary>
    public class ClientTcpSocket : IDisposable
    {
        public event Action OnConnected;
        public event Action OnDisconnected;
        public event Action<Exception> OnException;
        public event Action<IBlockBuffer<byte>> OnReceiveBytes;

        public TcpClient TcpClient { get; private set; }

        private readonly BlockBuffer<byte> receiveBuffer;
        private volatile bool disposed;
        private bool connected;

        public ClientTcpSocket(int bufferSize)
        {
            receiveBuffer = new BlockBuffer<byte>(bufferSize);
            TcpClient = new TcpClient { NoDelay = true };
        }

        public void Connect(string ip, int port)
        {
            Task.Run(async () =>
            {
                try
                {
                    await TcpClient.ConnectAsync(ip, port);
                }
                catch (Exception e)
                {
                    if (!disposed)
                        ExceptionEvent(e);
                    return;
                }
                if (disposed)
                    return;
                connected = true;
                OnConnected?.Invoke();
                await ReceiveLoop();
            });
        }

        private async Task ReceiveLoop()
        {
            var chunk = new byte[8192];
            try
            {
                var stream = TcpClient.GetStream();
                while (true)
                {
                    int n = await stream.ReadAsync(chunk, 0, chunk.Length);
                    if (n <= 0)
                        break;
                    receiveBuffer.WriteAtEnd(chunk, n);
                    OnReceiveBytes?.Invoke(receiveBuffer);
                }
            }
            catch (Exception e)
            {
                if (disposed)
                    return;
                ExceptionEvent(e);
                Close();
                return;
            }
            Close();
        }

        protected void ExceptionEvent(Exception e)
        {
            OnException?.Invoke(e);
        }

        private void Close()
        {
            lock (this)
            {
                TcpClient.Close();
                if (!connected)
                    return;
                connected = false;
            }
            OnDisconnected?.Invoke();
        }

        public void Dispose()
        {
            disposed = true;
            Close();
        }
    }
}
