/*
 * Exercises ClientNetwork against a loopback server that parses the client's frames and can push
 * raw bytes back. The constructor gives each test a new server, a new client and empty recording
 * lists. The client's onException and socketConnectCallback append to exceptions and connects, and
 * each connect also records the thread it was reported on. Received messages reach MsgCallManager
 * callbacks only while MsgCallManager.Run is pumped, which is why the waits call it inside
 * Player.RunUntil. Server frames are built with MsgSaving, the same writer the client uses, and
 * Dispose closes both ends and removes the callbacks the tests register.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using network;
using network.protobuf;
using ProtoBuf;
using UnityEngine;
using Xunit;

[Collection("Player")]
public class NetworkTests : IDisposable
{
    /// <summary>A loopback server for one client: records the client's frames, answers heartbeats, sends raw bytes.</summary>
    sealed class TestServer : IDisposable
    {
        /// <summary>
        /// Port 0 gives a free loopback port, which is read back into Port after Start.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        TcpClient client;
        NetworkStream stream;
        public readonly ConcurrentQueue<(uint sn, ProtoID id, byte[] body)> Frames = new ConcurrentQueue<(uint, ProtoID, byte[])>();
        /// <summary>
        /// Marked volatile because Serve sets these on a pool thread while tests poll them on the
        /// main thread.
        /// </summary>
        public volatile bool Accepted, Closed;
        public int Port;

        public TestServer()
        {
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(Serve);
        }

        /// <summary>
        /// Accepts a single client, then reads frame after frame until the stream ends or fails.
        /// The 10-byte header carries sumLen, which counts 6 header bytes plus the body. For
        /// example, a 20-byte body gives sumLen 26, so the body read here is 26 - 6 = 20 bytes.
        /// Each heartbeat is answered with a reply that carries the same sequence number.
        /// </summary>
        async Task Serve()
        {
            client = await listener.AcceptTcpClientAsync();
            client.NoDelay = true;
            stream = client.GetStream();
            Accepted = true;
            var header = new byte[10];
            try
            {
                while (await ReadExactly(header))
                {
                    var h = new MsgHeader();
                    h.ReadHeaderFromBuffer(header);
                    var body = new byte[h.sumLen - 6];
                    await ReadExactly(body);
                    Frames.Enqueue((h.dlsn, h.id, body));
                    if (h.id == ProtoID.cs_common_heartbeat)
                        Send(Frame(ProtoID.sc_common_heartbeat_reply, new sc_common_heartbeat_reply(), h.dlsn));
                }
            }
            catch (IOException) { }
            Closed = true;
        }

        /// <summary>
        /// Loops until the buffer is full, because one ReadAsync may return fewer bytes than asked.
        /// Returns false when the peer closes first, even partway through the buffer.
        /// </summary>
        async Task<bool> ReadExactly(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = await stream.ReadAsync(buffer, read, buffer.Length - read)) == 0)
                    return false;
            return true;
        }

        public void Send(byte[] bytes)
        {
            try
            {
                // Serve's heartbeat replies and the tests' Send calls can write at the same time;
                // the lock keeps their frames from interleaving.
                lock (this)
                    stream.Write(bytes, 0, bytes.Length);
            }
            catch (IOException) { }
        }

        public void Dispose()
        {
            client?.Close();
            listener.Stop();
        }
    }

    /// <summary>A server frame in the layout the client reads; MsgSaving writes the same layout.</summary>
    static byte[] Frame(ProtoID id, object msg, ulong sn)
    {
        var body = new MemoryStream();
        ProtoSerializer.Serialize(id, body, msg);
        // The bytes come from the same writer the client sends with, so server frames and client
        // frames share one layout.
        return new MsgSaving(id, body, sn).GetStreamToSend(null).ToArray();
    }

    static object Decode(ProtoID id, byte[] body)
    {
        return ProtoSerializer.ParseFrom(id, new MemoryStream(body));
    }

    /// <summary>
    /// The reward carries rewardValue as unknown field 1, so extension fields are covered as well
    /// as declared ones.
    /// </summary>
    static sc_task_seven_award_response Award(uint result, int rewardValue)
    {
        var msg = new sc_task_seven_award_response { result = result, err = new byte[] { 1, 2 } };
        var reward = new pb_reward_info();
        Extensible.AppendValue(reward, 1, rewardValue);
        msg.rewards.Add(reward);
        return msg;
    }

    readonly TestServer server = new TestServer();
    readonly ClientNetwork net = new ClientNetwork();
    readonly List<string> exceptions = new List<string>();
    readonly List<(bool ok, int thread)> connects = new List<(bool, int)>();

    public NetworkTests()
    {
        // Resets the player loop and drains any callbacks queued by an earlier test before the
        // client is initialised.
        Player.Reset();
        MsgCallManager.Run();
        net.Init();
        net.onException = e => exceptions.Add(e);
        net.socketConnectCallback = (ok, err) => connects.Add((ok, Environment.CurrentManagedThreadId));
    }

    public void Dispose()
    {
        net.CloseSocket();
        server.Dispose();
        MsgCallManager.RemoveCallback(ProtoID.sc_common_heartbeat_reply);
        MsgCallManager.RemoveCallback(ProtoID.sc_task_seven_award_response);
    }

    void Connect()
    {
        net.Connect("127.0.0.1", server.Port);
        // Both the client's callback and the server's accept must happen before sends can be
        // checked.
        Assert.True(Player.RunUntil(() => connects.Count > 0 && server.Accepted));
    }

    [Fact]
    public void Connect_RaisesCallbackOnMainThread()
    {
        Connect();
        // The callback must run on the test's own thread, not on a socket thread.
        Assert.Equal((true, Environment.CurrentManagedThreadId), connects[0]);
        Assert.True(net.IsConnected());
    }

    [Fact]
    public void Connect_RefusedPort_RaisesOnException()
    {
        // Starting and then stopping a listener yields a port nothing listens on, so the connect
        // is refused.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        net.Connect("127.0.0.1", port);

        Assert.True(Player.RunUntil(() => exceptions.Count > 0));
        Assert.Empty(connects);
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void Sends_AreFramedWithSequence_AndOversizeBodiesAreRejectedBeforeTheSequenceMoves()
    {
        Connect();
        net.HeartBeat();
        net.SendFromCS(ProtoID.sc_task_seven_award_response, Award(7, 42));
        var raw = new MemoryStream(new byte[] { 8, 9 });
        net.SendMessage((int)ProtoID.cs_login_out, raw);

        var big = new cs_common_bug_feedback();
        // Both oversize sends must throw, one through SendFromCS with a 64 KB field and one
        // through SendMessage with a 65,535-byte raw body.
        Extensible.AppendValue(big, 1, new byte[64 * 1024]);
        Assert.Throws<Exception>(() => net.SendFromCS(ProtoID.cs_common_bug_feedback, big));
        Assert.Throws<Exception>(() => net.SendMessage((int)ProtoID.cs_login_out, new MemoryStream(new byte[64 * 1024 - 1])));
        net.HeartBeat();

        Assert.True(Player.RunUntil(() => server.Frames.Count == 4));
        var frames = server.Frames.ToArray();
        // Sequence numbers run 1 to 4 with no gap. The final heartbeat gets 4 because the two
        // rejected sends used none.
        Assert.Equal(new uint[] { 1, 2, 3, 4 }, Array.ConvertAll(frames, f => f.sn));
        Assert.Equal(new[] { ProtoID.cs_common_heartbeat, ProtoID.sc_task_seven_award_response, ProtoID.cs_login_out, ProtoID.cs_common_heartbeat },
            Array.ConvertAll(frames, f => f.id));
        var award = (sc_task_seven_award_response)Decode(frames[1].id, frames[1].body);
        Assert.Equal(7u, award.result);
        Assert.Equal(42, Extensible.GetValue<int>(award.rewards[0], 1));
        // SendMessage sends the stream's bytes unchanged as the body.
        Assert.Equal(new byte[] { 8, 9 }, frames[2].body);
    }

    [Fact]
    public void ReceivedFrames_WholeTwoInOneAndSplit_ReachTheirCallbacksAfterRun()
    {
        var got = new List<uint>();
        int mainThread = Environment.CurrentManagedThreadId;
        MsgCallManager.AddCallback(ProtoID.sc_task_seven_award_response, proto =>
        {
            Assert.Equal(mainThread, Environment.CurrentManagedThreadId);
            var msg = (sc_task_seven_award_response)proto;
            // Each award is built with result n and reward 10n, so this check ties every decoded
            // field to its own frame.
            Assert.Equal((int)msg.result * 10, Extensible.GetValue<int>(msg.rewards[0], 1));
            got.Add(msg.result);
        });
        Connect();

        server.Send(Frame(ProtoID.sc_task_seven_award_response, Award(1, 10), 1));
        var two = new MemoryStream();
        two.Write(Frame(ProtoID.sc_task_seven_award_response, Award(2, 20), 2));
        two.Write(Frame(ProtoID.sc_task_seven_award_response, Award(3, 30), 3));
        server.Send(two.ToArray());
        var split = Frame(ProtoID.sc_task_seven_award_response, Award(4, 40), 4);
        // The last frame is sent without its final byte. The three whole frames must be delivered
        // first, and the sleep leaves the partial frame waiting in the client before the last byte
        // completes it.
        server.Send(split[..^1]);
        Assert.True(Player.RunUntil(() => { MsgCallManager.Run(); return got.Count == 3; }));
        Thread.Sleep(100);
        server.Send(split[^1..]);

        // The wait also ends on an exception, and its result is not asserted; the two checks below
        // show which of the two happened.
        Player.RunUntil(() => { MsgCallManager.Run(); return got.Count == 4 || exceptions.Count > 0; });
        Assert.Equal(new uint[] { 1, 2, 3, 4 }, got);
        Assert.Empty(exceptions);
    }

    [Fact]
    public void HeartBeat_IsAnsweredWithHeartbeatReply()
    {
        object reply = null;
        MsgCallManager.AddCallback(ProtoID.sc_common_heartbeat_reply, proto => reply = proto);
        Connect();

        net.HeartBeat();

        Assert.True(Player.RunUntil(() => { MsgCallManager.Run(); return reply != null; }));
        Assert.IsType<sc_common_heartbeat_reply>(reply);
    }

    [Fact]
    public void ConnectionDroppedDuringPendingWrites_RaisesOnException()
    {
        // A peer that reads nothing, so the writes stay pending until it resets the connection.
        var silent = new TcpListener(IPAddress.Loopback, 0);
        silent.Start();
        net.Connect("127.0.0.1", ((IPEndPoint)silent.LocalEndpoint).Port);
        using var peer = silent.AcceptTcpClient();
        Assert.True(Player.RunUntil(() => connects.Count > 0));
        // 300 sends of 60,000 bytes each queue 18,000,000 bytes toward a peer that reads nothing.
        for (int i = 0; i < 300; i++)
            net.SendMessage((int)ProtoID.cs_login_out, new MemoryStream(new byte[60000]));
        // A zero linger timeout makes Close reset the connection rather than close it gracefully.
        peer.Client.LingerState = new LingerOption(true, 0);
        peer.Close();
        silent.Stop();

        Assert.True(Player.RunUntil(() => exceptions.Count > 0));
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void FrameLargerThanTheReceiveBuffer_RaisesOnException()
    {
        Connect();
        // An empty-body frame supplies a well-formed header for the length bytes patched below.
        var header = new MsgSaving(ProtoID.sc_common_heartbeat_reply, new MemoryStream(), 1).GetStreamToSend(null).ToArray();
        header[0] = 0x00; header[1] = 0x20; // length 2 MB
        server.Send(header);
        // The bytes sent after the header give the client data to read against the patched length.
        server.Send(new byte[1024 * 1024]);

        Assert.True(Player.RunUntil(() => exceptions.Count > 0));
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void CloseSocket_Disconnects_AndServerCloseReportsConnectFalse()
    {
        Connect();
        net.CloseSocket();
        Assert.False(net.IsConnected());
        Assert.True(Player.RunUntil(() => server.Closed));

        // A second server checks that Init makes the same client usable again, and that a close
        // from the server side is reported as a third connect callback with ok false.
        var second = new TestServer();
        net.Init();
        net.Connect("127.0.0.1", second.Port);
        Assert.True(Player.RunUntil(() => connects.Count == 2 && second.Accepted));
        second.Dispose();
        Assert.True(Player.RunUntil(() => connects.Count == 3));
        Assert.False(connects[2].ok);
        Assert.False(net.IsConnected());
    }

    [Fact]
    public void ProtoSerializer_RoundTripsFieldsAndUnknownFields_AndMsgHeaderParsesAHeader()
    {
        var body = new MemoryStream();
        ProtoSerializer.Serialize(ProtoID.sc_task_seven_award_response, body, Award(5, 50));
        body.Position = 0;
        var award = (sc_task_seven_award_response)ProtoSerializer.ParseFrom(ProtoID.sc_task_seven_award_response, body);
        Assert.Equal(5u, award.result);
        Assert.Equal(new byte[] { 1, 2 }, award.err);
        Assert.Equal(50, Extensible.GetValue<int>(award.rewards[0], 1));

        var bare = new cs_common_bug_feedback();
        Extensible.AppendValue(bare, 3, "text");
        // [10..] drops the 10-byte header and leaves only the body.
        var again = (cs_common_bug_feedback)Decode(ProtoID.cs_common_bug_feedback, Frame(ProtoID.cs_common_bug_feedback, bare, 1)[10..]);
        Assert.Equal("text", Extensible.GetValue<string>(again, 3));

        var header = new MsgHeader();
        // A 20-byte body with sequence 0x01020304 must give sumLen 26, the same worked case as in
        // Serve.
        header.ReadHeaderFromBuffer(new MsgSaving(ProtoID.sc_gold_bank_reply, new MemoryStream(new byte[20]), 0x01020304).GetStreamToSend(null).ToArray());
        Assert.Equal(26u, header.sumLen);
        Assert.Equal(0x01020304u, header.dlsn);
        Assert.Equal(ProtoID.sc_gold_bank_reply, header.id);
    }
}
