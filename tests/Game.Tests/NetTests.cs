/*
 * Tests NetManager's framing and dispatch against a TcpListener on a free loopback port. The
 * listener plays the server through the accepted TcpClient. Each test connects, writes or reads
 * raw frames on that stream, then drives NetManager's private Update through reflection until a
 * handler has recorded the expected results. Both tests register handlers on the shared
 * NetManager.Instance and end with Disconnect and listener.Stop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using selnero.message;
using Xunit;

// NetManager against a loopback listener that plays the server. Frames are read and dispatched in
// NetManager's Update, on the test's thread, as the engine would call it each frame.
public class NetTests
{
    /// <summary>
    /// Update is a non-public instance method, so it is fetched once by reflection and invoked with
    /// no arguments.
    /// </summary>
    static readonly MethodInfo update = typeof(NetManager).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>
    /// Runs up to 500 frames, about 10 ms apart (roughly five seconds). Returns true at the first
    /// frame after which done holds, and false on timeout.
    /// </summary>
    static bool Pump(NetManager net, Func<bool> done)
    {
        for (int i = 0; i < 500; i++)
        {
            update.Invoke(net, null);
            if (done()) return true;
            Thread.Sleep(10);
        }
        return false;
    }

    /// <summary>
    /// Runs a fixed number of frames without a stop condition, so a test can check that nothing
    /// more happens.
    /// </summary>
    static void Frames(NetManager net, int count)
    {
        for (int i = 0; i < count; i++)
        {
            update.Invoke(net, null);
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// The 8-byte header holds the body length in bytes 0–1 and the message id in bytes 2–3, both
    /// big-endian; bytes 4–7 stay zero. For example, a 300-byte body gives bytes 0–1 of 1 and 44.
    /// </summary>
    static byte[] Frame(MessageID id, byte[] body)
    {
        byte[] frame = new byte[8 + body.Length];
        frame[0] = (byte)(body.Length >> 8); frame[1] = (byte)body.Length;
        frame[2] = (byte)((int)id >> 8); frame[3] = (byte)id;
        Array.Copy(body, 0, frame, 8, body.Length);
        return frame;
    }

    static byte[] Logout(int reason)
    {
        GCForceLogout msg = new GCForceLogout();
        msg.LogoutReason = reason;
        return Frame(MessageID.GCForceLogout, msg.ToByteArray());
    }

    static byte[] ReadExactly(Stream stream, int count)
    {
        byte[] buff = new byte[count];
        int got = 0;
        while (got < count)
        {
            // A read can return fewer bytes than asked, so the loop keeps going; a 0 means the
            // peer closed early and fails the assert.
            int n = stream.Read(buff, got, count - got);
            Assert.True(n > 0);
            got += n;
        }
        return buff;
    }

    // Connects NetManager to a fresh listener and returns the server's end of the connection.
    static TcpClient Connect(NetManager net, TcpListener listener)
    {
        bool connected = false;
        net.SetSendMsgEnabled(true);
        net.SetConnectCallBack((ok, result) => connected = ok);
        // Port 0 given to the listener lets the OS choose a free port, which is read back here.
        net.CreateSocket(serverType.game, "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // Blocks until NetManager's connection attempt reaches the listener.
        TcpClient server = listener.AcceptTcpClient();
        // The connect callback only sets the flag once Update has run, hence the pump.
        Assert.True(Pump(net, () => connected));
        Assert.True(net.IsConnected(serverType.game));
        return server;
    }

    [Fact]
    public void SentMessageArrivesFramedAndRepliesReachTheirHandlerOnce()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NetManager net = NetManager.Instance;
        List<int> reasons = new List<int>();
        NetManager.RegisterHandle(MessageID.GCForceLogout, p => reasons.Add((p.mObject as GCForceLogout).LogoutReason));
        using (TcpClient server = Connect(net, listener))
        {
            NetworkStream stream = server.GetStream();

            CGInitGame sent = new CGInitGame();
            sent.PlayerId = 42;
            sent.Ticket = "ticket";
            sent.AccountId = 7;
            net.SendToGameServer(sent);
            byte[] head = ReadExactly(stream, 8);
            // Same big-endian layout that Frame writes.
            int len = (head[0] << 8) | head[1];
            Assert.Equal((int)MessageID.CGInitGame, (head[2] << 8) | head[3]);
            CGInitGame got = new CGInitGame().ParseFrom(ReadExactly(stream, len)) as CGInitGame;
            Assert.Equal(42, got.PlayerId);
            Assert.Equal("ticket", got.Ticket);
            Assert.Equal(7L, got.AccountId);

            // Two replies in one write.
            byte[] one = Logout(1), two = Logout(2);
            byte[] both = new byte[one.Length + two.Length];
            one.CopyTo(both, 0);
            two.CopyTo(both, one.Length);
            stream.Write(both, 0, both.Length);
            Assert.True(Pump(net, () => reasons.Count >= 2));

            // One reply split inside its body: nothing is handled before the rest arrives.
            byte[] three = Logout(300);
            // Writes the full 8-byte header plus one body byte, so the length is known but the
            // body is incomplete.
            stream.Write(three, 0, 9);
            Frames(net, 20);
            Assert.Equal(2, reasons.Count);
            stream.Write(three, 9, three.Length - 9);
            Assert.True(Pump(net, () => reasons.Count >= 3));
            // Extra frames after the third reply show that no packet is dispatched twice.
            Frames(net, 10);
            Assert.Equal(new[] { 1, 2, 300 }, reasons);
        }
        net.Disconnect();
        listener.Stop();
    }

    [Fact]
    public void HandlerThatThrowsDoesNotStopTheNextPacket()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        NetManager net = NetManager.Instance;
        List<int> reasons = new List<int>();
        NetManager.RegisterHandle(MessageID.GCForceLogout, p => reasons.Add((p.mObject as GCForceLogout).LogoutReason));
        NetManager.RegisterHandle(MessageID.GCHeartBeatRet, p => { throw new InvalidOperationException("handler fault"); });
        using (TcpClient server = Connect(net, listener))
        {
            NetworkStream stream = server.GetStream();
            byte[] beat = Frame(MessageID.GCHeartBeatRet, new GCHeartBeatRet().ToByteArray());
            // 30000 is an id with no handler and an empty body, giving a header-only frame.
            byte[] unknown = Frame((MessageID)30000, new byte[0]);
            byte[] logout = Logout(9);
            stream.Write(beat, 0, beat.Length);
            stream.Write(unknown, 0, unknown.Length);
            stream.Write(logout, 0, logout.Length);
            // The throwing heartbeat handler and the unknown id come first, so the logout is
            // reached only if dispatch continues past both.
            Assert.True(Pump(net, () => reasons.Count >= 1));
            Assert.Equal(new[] { 9 }, reasons);
            Assert.True(net.IsConnected(serverType.game));
        }
        net.Disconnect();
        listener.Stop();
    }
}
