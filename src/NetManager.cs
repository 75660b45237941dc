using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using UnityEngine;
using selnero.message;
using SHJXCORE;
using SHJX_CORE.net;
using LANVAFEN_CORE.net.SocketLogic;

/// <summary>
/// The client's one connection, to the login server or to the game server. The connect runs on a
/// worker thread; reading, cutting frames and calling the registered handlers happen in Update on
/// the main thread. A frame is the 8-byte big-endian PacketHeader (body length, message id, stamp)
/// followed by the protobuf body.
/// </summary>
public class NetManager : SingletonObject<NetManager>
{
    /// <summary>
    /// Server the socket was last opened for; Disconnect leaves it as it is.
    /// </summary>
    public serverType mServerType = serverType.none;

    //连接超时(毫秒)
    private const int CONNECT_TIMEOUT = 10000;
    private const int RECV_SIZE = 8192;

    private static Dictionary<MessageID, Action<Packet>> mHandles = new Dictionary<MessageID, Action<Packet>>();
    /// <summary>
    /// A message built with new carries no id, so the id is the MessageID member named like its class.
    /// </summary>
    private static Dictionary<Type, MessageID> mSendIDs = new Dictionary<Type, MessageID>();

    private SocketObj mSocket;
    private GetHost mHost = new GetHost();
    private ConnectDelegate mConnectCallBack;
    private ConnectStatus mNetState = ConnectStatus.Disconnect;
    private bool mSendEnabled = true;

    // Last target, reopened by ReconnnectSocket.
    private serverType mLastType = serverType.none;
    private string mLastIp;
    private int mLastPort;

    // A connect attempt: its number (a result of an older one is dropped), its clock and its result,
    // which the worker thread hands over under mLock.
    private readonly object mLock = new object();
    private int mConnectSerial;
    private Stopwatch mConnectWatch;
    private bool mConnectDone;
    private bool mConnectSuccess;
    private string mConnectResult;

    private byte[] mRecvChunk = new byte[RECV_SIZE];
    private byte[] mRecvBuffer = new byte[RECV_SIZE];
    private int mRecvLength;

    private bool mCheckBackGround;

    /// <summary>
    /// Registers every protocol handler group.
    /// </summary>
    public void Build()
    {
        ActivityModelHandle.instande.Init();
        AuctionModelHandle.instance.Init();
        BagModelHandle.instance.Init();
        BattleModelHandle.instance.Init();
        CampModelHandle.instance.Init();
        ChargeModleHandle.instande.Init();
        ChatModelHandle.instance.Init();
        CopyModelHandle.instance.Init();
        DropModelHandle.instance.Init();
        EquipModelHandle.instance.Init();
        ExamModelHandle.instande.Init();
        FabaoModelHandle.instance.Init();
        FashionModelHandle.instance.Init();
        FriendModelHandle.instance.Init();
        GameModelHandle.instance.Init();
        GangModelHandle.instance.Init();
        GemModelHandle.instance.Init();
        GuideModelHandle.instance.Init();
        IngotShopModelHandle.instance.Init();
        LoginModelHandle.instance.Init();
        MailModelHandle.instance.Init();
        MissionSystemModeHandle.instance.Init();
        MoneyMakerModelHandle.instance.Init();
        PKListPanelHandle.instance.Init();
        PartnerModelHandle.instance.Init();
        PlayerNetHandle.instance.Init();
        PreFunctionModelHandle.instance.Init();
        QianDaoPanelHandle.instance.Init();
        RandListModleHandle.instance.Init();
        RmbBagHandle.instance.Init();
        ShopModelHandle.instance.Init();
        SkillModelHandle.instance.Init();
        SoulModelHandle.instance.Init();
        TeamCenterModelHandle.instance.Init();
        TimeLimitActivityHandler.instande.Init();
        TitleModelHandle.instance.Init();
        VipModelHandle.instance.Init();
        WeddingModelHandle.instance.Init();
        WingModelHandle.instance.Init();
        WukuiPKModelHandle.instance.Init();
        XunXianModelHandle.instance.Init();
    }

    /// <summary>
    /// One handler per id; registering again replaces it, so Build may run twice.
    /// </summary>
    public static void RegisterHandle(MessageID key, Action<Packet> handle)
    {
        mHandles[key] = handle;
    }

    public void SetConnectCallBack(ConnectDelegate callBack)
    {
        mConnectCallBack = callBack;
    }

    public void SetSendMsgEnabled(bool enabled)
    {
        mSendEnabled = enabled;
    }

    public ConnectStatus GetNetState()
    {
        return mNetState;
    }

    public bool IsConnected(serverType type)
    {
        return mNetState == ConnectStatus.Connect && mSocket != null && mSocket.IsConnected && mServerType == type;
    }

    /// <summary>
    /// Closes any open socket and returns at once; the result comes in Update, as the Connect or
    /// ConnectTimeOut state and then the connect callback.
    /// </summary>
    public void CreateSocket(serverType type, string ip, int port)
    {
        CloseSocket();
        mServerType = type;
        mLastType = type;
        mLastIp = ip;
        mLastPort = port;

        SocketObj socket = new SocketObj();
        GetHost host = mHost;
        int serial;
        lock (mLock)
        {
            serial = ++mConnectSerial;
            mConnectDone = false;
        }
        mSocket = socket;
        mConnectWatch = Stopwatch.StartNew();
        mNetState = ConnectStatus.Connecting;
        LogManager.Log("CreateSocket " + type + " " + ip + ":" + port, LogType.Log);

        Thread thread = new Thread(() =>
        {
            string result = string.Empty;
            bool success = socket.Connect(ip, port, host, ref result);
            lock (mLock)
            {
                if (serial == mConnectSerial)
                {
                    mConnectDone = true;
                    mConnectSuccess = success;
                    mConnectResult = result;
                    return;
                }
            }
            // The attempt was dropped (timeout, Disconnect or a newer CreateSocket) while it ran.
            string err = string.Empty;
            socket.Close(ref err);
        });
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Reopens the last target with the last connect callback, after closing the old socket silently.
    /// </summary>
    public void ReconnnectSocket()
    {
        if (string.IsNullOrEmpty(mLastIp))
        {
            LogManager.Log("ReconnnectSocket: no server to reconnect", LogType.Error);
            return;
        }
        CreateSocket(mLastType, mLastIp, mLastPort);
    }

    /// <summary>
    /// A deliberate close: no reconnect prompt. With bReset the last target and callback are
    /// forgotten too, so ReconnnectSocket has nothing to reopen.
    /// </summary>
    public void Disconnect(bool bReset = false)
    {
        CloseSocket();
        mNetState = ConnectStatus.Disconnect;
        if (bReset)
        {
            mLastIp = null;
            mConnectCallBack = null;
        }
    }

    public void SendToGameServer(PacketDistributed msg)
    {
        if (!mSendEnabled || mNetState != ConnectStatus.Connect || mSocket == null)
        {
            LogManager.Log("SendToGameServer dropped " + msg.GetType().Name + " (state " + mNetState + ", send " + mSendEnabled + ")", LogType.Warning);
            return;
        }

        byte[] buff;
        try
        {
            MessageID id;
            if (!GetSendID(msg.GetType(), out id))
            {
                LogManager.Log("SendToGameServer: no MessageID named " + msg.GetType().Name, LogType.Error);
                return;
            }
            byte[] body = msg.ToByteArray();
            PacketHeader header = new PacketHeader();
            header.mLen = IPAddress.HostToNetworkOrder((short)body.Length);
            header.mPacketID = IPAddress.HostToNetworkOrder((short)id);
            header.mStamp = IPAddress.HostToNetworkOrder(0);
            byte[] head = Packet.StructToBytes(header);
            buff = new byte[head.Length + body.Length];
            Array.Copy(head, 0, buff, 0, head.Length);
            Array.Copy(body, 0, buff, head.Length, body.Length);
        }
        catch (Exception ex)
        {
            LogManager.Log("SendToGameServer " + msg.GetType().Name + ": " + ex.Message, LogType.Error);
            return;
        }

        SocketObj socket = mSocket;
        int offset = 0;
        while (offset < buff.Length)
        {
            byte[] part = buff;
            if (offset > 0)
            {
                part = new byte[buff.Length - offset];
                Array.Copy(buff, offset, part, 0, part.Length);
            }
            uint sent = socket.Send(part, (uint)part.Length);
            if (sent == UInt32.MaxValue || sent == 0)
            {
                LostConnection("send failed");
                return;
            }
            offset += (int)sent;
        }
    }

    private static bool GetSendID(Type type, out MessageID id)
    {
        if (mSendIDs.TryGetValue(type, out id))
        {
            return true;
        }
        if (!Enum.TryParse<MessageID>(type.Name, out id))
        {
            return false;
        }
        mSendIDs[type] = id;
        return true;
    }

    void Update()
    {
        if (mNetState == ConnectStatus.Connecting)
        {
            CheckConnect();
        }
        else if (mNetState == ConnectStatus.Connect)
        {
            ReceivePackets();
        }

        // GameManager raises bBackGroundDisconnect in its own OnApplicationPause; it is read one
        // frame after the resume, once, and its prompt clears it.
        if (mCheckBackGround)
        {
            mCheckBackGround = false;
            if (SingletonObject<GameManager>.Instance.bBackGroundDisconnect)
            {
                NetModuleObject.OnCheckNetState(true);
            }
        }
    }

    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            mCheckBackGround = true;
        }
    }

    private void CheckConnect()
    {
        bool done;
        bool success = false;
        string result = string.Empty;
        lock (mLock)
        {
            done = mConnectDone;
            if (done)
            {
                success = mConnectSuccess;
                result = mConnectResult;
                mConnectDone = false;
            }
            else if (mConnectWatch.ElapsedMilliseconds >= CONNECT_TIMEOUT)
            {
                // The worker finds its attempt dropped and closes the socket itself.
                ++mConnectSerial;
                done = true;
                result = "connect time out";
            }
        }
        if (!done)
        {
            return;
        }

        ConnectDelegate callBack = mConnectCallBack;
        if (success)
        {
            mRecvLength = 0;
            // The state is noticed before the callback runs, so a reconnect wait ends and sending
            // is enabled again before the callback sends its first message.
            SetNetState(ConnectStatus.Connect);
        }
        else
        {
            LogManager.Log("Connect " + mLastIp + ":" + mLastPort + " failed: " + result, LogType.Error);
            CloseSocket();
            SetNetState(ConnectStatus.ConnectTimeOut);
        }
        if (callBack != null)
        {
            callBack(success, result);
        }
    }

    /// <summary>
    /// Reads what has arrived, then hands every whole frame to its handler; a partial frame stays
    /// in the buffer for the next read.
    /// </summary>
    private void ReceivePackets()
    {
        SocketObj socket = mSocket;
        while (socket.IsCanReceive())
        {
            uint available = socket.Available();
            if (available == 0)
            {
                LostConnection("closed by server");
                return;
            }
            uint n = socket.Recv(mRecvChunk, Math.Min(available, (uint)mRecvChunk.Length));
            if (n == 0 || n == UInt32.MaxValue)
            {
                LostConnection("receive failed");
                return;
            }
            if (mRecvLength + (int)n > mRecvBuffer.Length)
            {
                Array.Resize(ref mRecvBuffer, Math.Max(mRecvBuffer.Length * 2, mRecvLength + (int)n));
            }
            Array.Copy(mRecvChunk, 0, mRecvBuffer, mRecvLength, (int)n);
            mRecvLength += (int)n;
        }

        int headLen = PacketHeader.gStructLength;
        int offset = 0;
        while (mRecvLength - offset >= headLen)
        {
            byte[] head = new byte[headLen];
            Array.Copy(mRecvBuffer, offset, head, 0, headLen);
            int bodyLen = IPAddress.NetworkToHostOrder(Packet.BytesToStruct(head).mLen);
            if (bodyLen < 0)
            {
                LostConnection("bad packet length " + bodyLen);
                return;
            }
            if (mRecvLength - offset < headLen + bodyLen)
            {
                break;
            }
            byte[] frame = new byte[headLen + bodyLen];
            Array.Copy(mRecvBuffer, offset, frame, 0, frame.Length);
            offset += frame.Length;

            Packet packet = new Packet(true);
            packet.Decode(frame);
            packet.ParseBytes();
            DispatchPacket(packet);

            // A handler may have closed or replaced the socket; the rest belongs to the old stream.
            if (socket != mSocket)
            {
                return;
            }
        }
        mRecvLength -= offset;
        if (offset > 0 && mRecvLength > 0)
        {
            Array.Copy(mRecvBuffer, offset, mRecvBuffer, 0, mRecvLength);
        }
    }

    private void DispatchPacket(Packet packet)
    {
        MessageID id = (MessageID)packet.mHeader.mPacketID;
        if (packet.mObject == null)
        {
            LogManager.Log("Packet " + id + " could not be parsed", LogType.Error);
            return;
        }
        Action<Packet> handle;
        if (!mHandles.TryGetValue(id, out handle))
        {
            LogManager.Log("No handle for packet " + id, LogType.Warning);
            return;
        }
        try
        {
            handle(packet);
        }
        catch (Exception ex)
        {
            LogManager.Log("Handle " + id + " error: " + ex.ToString(), LogType.Error);
        }
    }

    /// <summary>
    /// The connection broke without being asked to: the Disconnect state is noticed, which offers
    /// a reconnect.
    /// </summary>
    private void LostConnection(string reason)
    {
        LogManager.Log("Connection lost: " + reason, LogType.Error);
        CloseSocket();
        SetNetState(ConnectStatus.Disconnect);
    }

    /// <summary>
    /// Connect, ConnectTimeOut and a lost connection are noticed once per change; Connecting and a
    /// deliberate Disconnect set the state without a notice.
    /// </summary>
    private void SetNetState(ConnectStatus state)
    {
        if (mNetState == state)
        {
            return;
        }
        mNetState = state;
        NetModuleObject.OnCheckNetState(false);
    }

    private void CloseSocket()
    {
        lock (mLock)
        {
            ++mConnectSerial;
            mConnectDone = false;
        }
        mRecvLength = 0;
        if (mSocket != null)
        {
            string err = string.Empty;
            mSocket.Close(ref err);
            mSocket = null;
        }
    }
}
