// Plain stand-in game server: listens on 127.0.0.1:PORT (first argument, default 9000), reads the client's frames
// (4-byte big-endian length of what follows, 4-byte sequence, 2-byte ProtoID, protobuf body), logs each one and
// answers cs_common_heartbeat with sc_common_heartbeat_reply in the same frame format.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

/// <summary>
/// Main accepts clients without end and runs Serve for each one on its own task, so connections are
/// served in parallel and each keeps its own reply sequence, starting at 1. Serve reads the 4-byte
/// length, then exactly that many bytes through ReadExactly, and drops the connection on a short
/// read or on a length below 6 or above 1 MiB.
/// </summary>
public static class GameServer
{
    public static async Task Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 9000;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"GameServer listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = await listener.AcceptTcpClientAsync();
            _ = Task.Run(() => Serve(client));
        }
    }

    static async Task Serve(TcpClient client)
    {
        string who = client.Client.RemoteEndPoint.ToString();
        Console.WriteLine($"connected {who}");
        uint serverSn = 0;
        try
        {
            using (client)
            {
                var stream = client.GetStream();
                var lenBytes = new byte[4];
                while (await ReadExactly(stream, lenBytes))
                {
                    uint len = ReadUInt(lenBytes, 0, 4);
                    if (len < 6 || len > 1024 * 1024)
                    {
                        Console.WriteLine($"bad frame length {len} from {who}, closing");
                        break;
                    }
                    var frame = new byte[len];
                    if (!await ReadExactly(stream, frame))
                        break;
                    uint sn = ReadUInt(frame, 0, 4);
                    var id = (ProtoID)ReadUInt(frame, 4, 2);
                    Console.WriteLine($"frame {id} ({(int)id}) sn={sn} body={len - 6}");
                    if (id == ProtoID.cs_common_heartbeat)
                    {
                        var reply = Frame(++serverSn, ProtoID.sc_common_heartbeat_reply, Array.Empty<byte>());
                        await stream.WriteAsync(reply, 0, reply.Length);
                        Console.WriteLine($"sent {ProtoID.sc_common_heartbeat_reply} sn={serverSn}");
                    }
                }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine($"error {who}: {e.Message}");
        }
        Console.WriteLine($"disconnected {who}");
    }

    static async Task<bool> ReadExactly(Stream stream, byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = await stream.ReadAsync(buffer, read, buffer.Length - read);
            if (n <= 0)
                return false;
            read += n;
        }
        return true;
    }

    static uint ReadUInt(byte[] bytes, int offset, int count)
    {
        uint value = 0;
        for (int i = 0; i < count; i++)
            value = value * 256 + bytes[offset + i];
        return value;
    }

    /// <summary>A frame as the client reads it: length of the rest, sequence, id, body.</summary>
    static byte[] Frame(uint sn, ProtoID id, byte[] body)
    {
        var frame = new byte[10 + body.Length];
        uint len = (uint)body.Length + 6;
        for (int i = 0; i < 4; i++)
        {
            frame[i] = (byte)(len >> (24 - 8 * i));
            frame[4 + i] = (byte)(sn >> (24 - 8 * i));
        }
        frame[8] = (byte)((int)id >> 8);
        frame[9] = (byte)id;
        Array.Copy(body, 0, frame, 10, body.Length);
        return frame;
    }
}
