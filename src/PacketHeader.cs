/*
 * Fixed-layout packet header; gStructLength is the byte count that Packet reads before the body.
 */
using selnero.message;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// 结构体不支持无参数构造函数
/// </summary>
public struct PacketHeader
{
    public Int16 mLen { get; set; }// 封包体长度(不包含包头长度)
    public Int16 mPacketID { get; set; }// 封包ID
    public Int32 mStamp { get; set; }//时间戳
    public static int gStructLength = Marshal.SizeOf(typeof(PacketHeader));
}
