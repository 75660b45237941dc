// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// a TCP server speaking the game's packet frame, 8-byte big-endian PacketHeader (body length, message
// id, stamp) and the protobuf body. Reading and writing go through the game's own Packet,
// PacketHeader and PacketDistributed; each request gets at most one reply.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using selnero.message;

namespace GameServer
{
    /// <summary>What the server knows of one connection.</summary>
    public class Session
    {
        public Account Account;
        public Role Role;
    }

    public abstract class FrameServer
    {
        // Server ticks of 40 ms go in every header's stamp (TickCountUtil counts in these).
        protected static readonly Stopwatch Clock = Stopwatch.StartNew();

        readonly string m_name;
        TcpListener m_listener;
        readonly List<TcpClient> m_clients = new List<TcpClient>();

        protected FrameServer(string name)
        {
            m_name = name;
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        public void Start(IPAddress address, int port)
        {
            m_listener = new TcpListener(address, port);
            m_listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop()
        {
            m_listener.Stop();
            lock (m_clients)
            {
                foreach (TcpClient c in m_clients)
                    c.Close();
                m_clients.Clear();
            }
        }

        /// <summary>The reply to one request, or null when this server does not answer it.</summary>
        protected abstract PacketDistributed Answer(Session session, PacketDistributed request);

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await m_listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                lock (m_clients)
                    m_clients.Add(client);
                Task.Run(() => Serve(client));
            }
        }

        void Serve(TcpClient client)
        {
            Session session = new Session();
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] head = new byte[PacketHeader.gStructLength];
                while (ReadAll(stream, head))
                {
                    Packet packet = new Packet(true);
                    packet.Decode(head, null, 0);
                    byte[] body = new byte[packet.mHeader.mLen];
                    if (!ReadAll(stream, body))
                        break;
                    packet.Decode(null, body, body.Length);
                    packet.ParseBytes();
                    PacketDistributed request = packet.mObject as PacketDistributed;
                    if (request == null)
                    {
                        Console.WriteLine("[{0}] message {1} not understood", m_name, packet.mHeader.mPacketID);
                        continue;
                    }
                    PacketDistributed reply = Answer(session, request);
                    Console.WriteLine("[{0}] {1} -> {2}", m_name, request.GetType().Name, reply == null ? "(not answered here)" : reply.GetType().Name);
                    if (reply != null)
                        Send(stream, reply);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
            {
            }
            finally
            {
                lock (m_clients)
                    m_clients.Remove(client);
                client.Close();
            }
        }

        static bool ReadAll(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        static void Send(Stream stream, PacketDistributed msg)
        {
            byte[] body = msg.ToByteArray();
            // A message made with new carries no id; the enum member has the class's name.
            MessageID id = (MessageID)Enum.Parse(typeof(MessageID), msg.GetType().Name);
            PacketHeader header = new PacketHeader();
            header.mLen = IPAddress.HostToNetworkOrder((short)body.Length);
            header.mPacketID = IPAddress.HostToNetworkOrder((short)id);
            header.mStamp = IPAddress.HostToNetworkOrder((int)(Clock.ElapsedMilliseconds / 40));
            byte[] frame = new byte[PacketHeader.gStructLength + body.Length];
            Packet.StructToBytes(header).CopyTo(frame, 0);
            body.CopyTo(frame, PacketHeader.gStructLength);
            stream.Write(frame, 0, frame.Length);
        }
    }
}
