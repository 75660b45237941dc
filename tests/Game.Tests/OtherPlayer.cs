using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using Newtonsoft.Json.Linq;
using selnero.message;

// Another player on the same stand-in server, for the tests that need two: a
// plain client of the packet frame. It logs in, creates a role and enters its scene as the client
// does (or stays as one still loading it), then sends that player's requests and keeps what the
// server sends it.
public class OtherPlayer : IDisposable
{
    readonly List<PacketDistributed> m_received = new List<PacketDistributed>();
    TcpClient m_socket;
    public int PlayerId;
    public long Guid;
    public string Name;

    public OtherPlayer(StandInServer server, string name, bool enterScene = true)
    {
        Name = name;
        Connect(server.LoginPort);
        CLLogin login = new CLLogin();
        login.ChannelJson = new JObject { ["quick_uid"] = "other-" + name }.ToString();
        Send(login);
        Receive<LCLoginRet>();
        CLCreateRole create = new CLCreateRole();
        create.RoleIndex = 1;
        create.RoleName = name;
        create.CareerId = 1;
        create.SexId = 1;
        Send(create);
        LCCreateRoleRet created = Receive<LCCreateRoleRet>();
        PlayerId = created.PlayerId;
        Guid = created.RoleGuid;
        CLBeginGame begin = new CLBeginGame();
        begin.PlayerId = PlayerId;
        Send(begin);
        LCBeginGameRet game = Receive<LCBeginGameRet>();
        m_socket.Close();

        Connect(game.GameServerPort);
        CGInitGame init = new CGInitGame();
        init.PlayerId = PlayerId;
        init.Ticket = game.Ticket;
        Send(init);
        GCInitGameRet entered = Receive<GCInitGameRet>();
        if (!enterScene)
            return;
        CGEnterScene scene = new CGEnterScene();
        scene.SceneId = entered.SceneId;
        Send(scene);
        Receive<GCEnterSceneRet>();
    }

    void Connect(int port)
    {
        m_socket = new TcpClient("127.0.0.1", port);
        NetworkStream stream = m_socket.GetStream();
        Thread reader = new Thread(() =>
        {
            try
            {
                PacketDistributed msg;
                int id;
                while (FrameServer.Read(stream, out msg, out id))
                    if (msg != null)
                        lock (m_received)
                        {
                            m_received.Add(msg);
                            Monitor.PulseAll(m_received);
                        }
            }
            catch (Exception)
            {
                // closed
            }
        });
        reader.IsBackground = true;
        reader.Start();
    }

    public void Send(PacketDistributed msg)
    {
        FrameServer.Write(m_socket.GetStream(), msg);
    }

    /// <summary>The first message of type T that came (taken from what was kept), waiting for it; null if none comes.</summary>
    public T Receive<T>(double seconds = 10) where T : PacketDistributed
    {
        DateTime end = DateTime.UtcNow.AddSeconds(seconds);
        lock (m_received)
        {
            while (true)
            {
                int at = m_received.FindIndex(m => m is T);
                if (at >= 0)
                {
                    T found = (T)m_received[at];
                    m_received.RemoveAt(at);
                    return found;
                }
                TimeSpan left = end - DateTime.UtcNow;
                if (left <= TimeSpan.Zero)
                    return null;
                Monitor.Wait(m_received, left);
            }
        }
    }

    public void Dispose()
    {
        m_socket.Close();
    }
}
