/*
 * Turns received bytes into a message object in two steps: Decode fills the header and body bytes,
 * then ParseBytes uses the header's packet ID to choose a parser for the body and stores the
 * result in mObject. Header fields come in network byte order and are swapped to host order when
 * decoded.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

public class Packet
{
    public PacketHeader mHeader;
    public object mObject { get; set; }

    private byte[] mData;
    /// <summary>
    /// Set once in the constructor; decides whether the one-argument Decode reads a header first or
    /// takes the whole buffer as the body.
    /// </summary>
    private bool mHasHeader;

    public bool HasHeader()
    {
        return mHasHeader;
    }

    public Packet (bool hasHeader)
    {
        mHasHeader = hasHeader;
    }

    public void Decode(byte[] data)
    {
        if(mHasHeader)
        {
            int offset = PacketHeader.gStructLength;
            if (data == null || data.Length < offset)
            {
                LogManager.Log("Packet header incomplete", LogType.LOG_ERROR);
                mData = null;
                return;
            }
            mHeader =  BytesToStruct(data);
            // All three fields are swapped before mLen is range-checked, so the check sees
            // host-order values.
            mHeader.mLen = IPAddress.NetworkToHostOrder (mHeader.mLen);
            mHeader.mPacketID = IPAddress.NetworkToHostOrder (mHeader.mPacketID);
            mHeader.mStamp = IPAddress.NetworkToHostOrder (mHeader.mStamp);
            // Bytes after the body are ignored; with an 8-byte header and a 20-byte buffer, an
            // mLen of 12 passes and 13 fails.
            if (mHeader.mLen < 0 || mHeader.mLen > data.Length - offset)
            {
                LogManager.Log("Packet length out of range : " + mHeader.mLen, LogType.LOG_ERROR);
                mData = null;
                return;
            }
            mData = new byte[mHeader.mLen];
            Array.Copy(data, offset, mData, 0 , mHeader.mLen);
        }
        else
        {
            // Keeps a reference to the caller's array, not a copy.
            mData = data;
        }
    }
    public void Decode(byte[] header,byte[] data, int mLen)
    {
        // With a null header, the mHeader from an earlier call is kept; with null data, mData
        // stays as it was.
        if (header != null)
        {
            mHeader = BytesToStruct(header);
            mHeader.mLen = IPAddress.NetworkToHostOrder(mHeader.mLen);
            mHeader.mPacketID = IPAddress.NetworkToHostOrder(mHeader.mPacketID);
            mHeader.mStamp = IPAddress.NetworkToHostOrder(mHeader.mStamp);
        }

        if (data != null)
        {
            if (mLen < 0 || mLen > data.Length)
            {
                LogManager.Log("Packet length out of range : " + mLen, LogType.LOG_ERROR);
                mData = null;
                return;
            }
            mData = new byte[mLen];
            Array.Copy(data, 0, mData, 0, mData.Length);
        }
    }

    /// <summary>
    /// 把Byte转换成了Protobuff
    /// </summary>
    public void ParseBytes()
    {
        try
        {
            // Decode must run first, because the packet ID chooses the parser; after an exception
            // is logged, mObject keeps its previous value.
            selnero.message.MessageID  msg = (selnero.message.MessageID) mHeader.mPacketID;
            PacketDistributed packet = PacketDistributed.CreatePacket(msg);
            mObject = (object)packet.ParseFrom(mData);
        }
        catch(Exception ex)
        {
            LogManager.Log("Protocol Parse Error : " + ex.Message,LogType.LOG_ERROR);
        }
    }

    public static byte[] StructToBytes(PacketHeader header)
    {
        int size = Marshal.SizeOf(header);
        IntPtr buffer = Marshal.AllocHGlobal(size);
        try
        {
            // Fields are copied as stored, with no byte-order swap.
            Marshal.StructureToPtr(header, buffer, false);
            byte[] bytes = new byte[size];
            Marshal.Copy(buffer, bytes, 0, size);
            return bytes;
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
    }

    public static PacketHeader BytesToStruct(byte[] bytes)
    {
        int size = Marshal.SizeOf(typeof(PacketHeader));
        IntPtr buffer = Marshal.AllocHGlobal(size);
        try
        {
            // The array must hold at least the struct size; only that many leading bytes are read.
            Marshal.Copy(bytes, 0, buffer, size);
            return (PacketHeader)Marshal.PtrToStructure(buffer, typeof(PacketHeader));
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
    }
}
