// Part of the plain stand-in for the game's servers (not the game's servers, which are not rebuilt):
// a TCP server speaking the game's packet frame, 8-byte big-endian PacketHeader (body length, message
// id, stamp) and the protobuf body. Reading and writing go through the game's own Packet,
// PacketHeader and PacketDistributed. A request is answered through its session, which may also carry
// pushes, to itself or to another session of the same server.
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

        internal Stream Stream;
        internal string ServerName;

        /// <summary>Sends a reply or a push on this connection; false once it is closed.</summary>
        public bool Send(PacketDistributed msg)
        {
            lock (this)
            {
                if (Stream == null)
                    return false;
                try
                {
                    FrameServer.Write(Stream, msg);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
                {
                    return false;
                }
            }
            Console.WriteLine("[{0}]   <- {1}", ServerName, msg.GetType().Name);
            return true;
        }
    }

    public abstract class FrameServer
    {
        // Server ticks of 40 ms go in every header's stamp (TickCountUtil counts in these).
        protected static readonly Stopwatch Clock = Stopwatch.StartNew();

        readonly string m_name;
        TcpListener m_listener;
        readonly List<TcpClient> m_clients = new List<TcpClient>();
        readonly List<Session> m_sessions = new List<Session>();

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

        public virtual void Stop()
        {
            m_listener.Stop();
            lock (m_clients)
            {
                foreach (TcpClient c in m_clients)
                    c.Close();
                m_clients.Clear();
            }
        }

        /// <summary>
        /// Answers one request through session.Send (the reply and any pushes); false when this
        /// server does not answer it.
        /// </summary>
        protected abstract bool Answer(Session session, PacketDistributed request);

        /// <summary>The open sessions, as a copy.</summary>
        public List<Session> Sessions
        {
            get
            {
                lock (m_sessions)
                    return new List<Session>(m_sessions);
            }
        }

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
                // A session reads on its own thread for as long as it lasts, not on a pool thread
                // that the HTTP files, the client's downloads and the timers wait for.
                Task.Factory.StartNew(() => Serve(client), TaskCreationOptions.LongRunning);
            }
        }

        void Serve(TcpClient client)
        {
            Session session = new Session();
            session.ServerName = m_name;
            try
            {
                NetworkStream stream = client.GetStream();
                session.Stream = stream;
                lock (m_sessions)
                    m_sessions.Add(session);
                while (true)
                {
                    PacketDistributed request;
                    int id;
                    if (!Read(stream, out request, out id))
                        break;
                    if (request == null)
                    {
                        Console.WriteLine("[{0}] message {1} not understood", m_name, id);
                        continue;
                    }
                    Console.WriteLine("[{0}] {1}", m_name, request.GetType().Name);
                    bool answered = true;
                    lock (this)
                    {
                        try
                        {
                            answered = Answer(session, request);
                        }
                        catch (Exception e) when (!(e is IOException || e is SocketException))
                        {
                            Console.WriteLine("[{0}]   failed: {1}", m_name, e);
                        }
                    }
                    if (!answered)
                        Console.WriteLine("[{0}]   (not answered here)", m_name);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
            {
            }
            finally
            {
                lock (m_sessions)
                    m_sessions.Remove(session);
                lock (session)
                    session.Stream = null;
                lock (m_clients)
                    m_clients.Remove(client);
                client.Close();
            }
        }

        /// <summary>
        /// Reads one frame: the message (null when the id names no message class) and its id;
        /// false at the end of the stream.
        /// </summary>
        public static bool Read(Stream stream, out PacketDistributed msg, out int id)
        {
            msg = null;
            id = 0;
            byte[] head = new byte[PacketHeader.gStructLength];
            if (!ReadAll(stream, head))
                return false;
            Packet packet = new Packet(true);
            packet.Decode(head, null, 0);
            id = packet.mHeader.mPacketID;
            byte[] body = new byte[packet.mHeader.mLen];
            if (!ReadAll(stream, body))
                return false;
            packet.Decode(null, body, body.Length);
            packet.ParseBytes();
            msg = packet.mObject as PacketDistributed;
            return true;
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

        /// <summary>Writes one frame: the header, then the message's body.</summary>
        public static void Write(Stream stream, PacketDistributed msg)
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
