/*
 * Wraps a serialized chat message in a hand-built wire frame and runs it through Packet.Decode and
 * ParseBytes. The first test checks that the header's id and stamp and every chat and url field
 * come back unchanged. The second test checks that a frame cut inside its header yields no message
 * object. Frame writes the header bytes in big-endian order, and Url builds the nested url entries
 * the chat message carries.
 */
using System;
using selnero.message;
using Xunit;

public class MessageTests
{
    // The frame as it travels: 8-byte big-endian header (body length, message id, stamp), then the body.
    static byte[] Frame(MessageID id, int stamp, byte[] body)
    {
        byte[] frame = new byte[PacketHeader.gStructLength + body.Length];
        // Only the low 16 bits of the body length are written; a 300-byte body gives 0x01, 0x2C.
        frame[0] = (byte)(body.Length >> 8); frame[1] = (byte)body.Length;
        frame[2] = (byte)((int)id >> 8); frame[3] = (byte)id;
        frame[4] = (byte)(stamp >> 24); frame[5] = (byte)(stamp >> 16); frame[6] = (byte)(stamp >> 8); frame[7] = (byte)stamp;
        Array.Copy(body, 0, frame, PacketHeader.gStructLength, body.Length);
        return frame;
    }

    static Msg_ChatUrlMessage Url(int type, string content, long guid)
    {
        Msg_ChatUrlMessage url = new Msg_ChatUrlMessage();
        url.UrlType = type;
        url.UrlContent = content;
        url.UrlGuid = guid;
        return url;
    }

    [Fact]
    public void MessageGoesThroughTheFrameAndBack()
    {
        Msg_ChatMessage sent = new Msg_ChatMessage();
        sent.ToPlayerGuid = 1234567890123L;
        // Non-ASCII text and a negative channel check that multibyte strings and signed values
        // survive.
        sent.ToPlayerName = "玩家一";
        sent.ChannelType = -3;
        sent.ChatContent = "hello 世界";
        sent.AddUrlMsg(Url(2, "[装备]", -7L));
        // An empty string and a type above 255 test edge values in the second url entry.
        sent.AddUrlMsg(Url(300, "", 42L));

        Packet packet = new Packet(true);
        packet.Decode(Frame(MessageID.Msg_ChatMessage, 99, sent.ToByteArray()));
        packet.ParseBytes();

        Assert.Equal((short)MessageID.Msg_ChatMessage, packet.mHeader.mPacketID);
        Assert.Equal(99, packet.mHeader.mStamp);
        Msg_ChatMessage got = packet.mObject as Msg_ChatMessage;
        Assert.NotNull(got);
        Assert.Equal(sent.ToPlayerGuid, got.ToPlayerGuid);
        Assert.Equal(sent.ToPlayerName, got.ToPlayerName);
        Assert.Equal(-3, got.ChannelType);
        Assert.Equal(sent.ChatContent, got.ChatContent);
        Assert.Equal(2, got.urlMsgCount);
        for (int i = 0; i < 2; i++)
        {
            Assert.Equal(sent.GetUrlMsg(i).UrlType, got.GetUrlMsg(i).UrlType);
            Assert.Equal(sent.GetUrlMsg(i).UrlContent, got.GetUrlMsg(i).UrlContent);
            Assert.Equal(sent.GetUrlMsg(i).UrlGuid, got.GetUrlMsg(i).UrlGuid);
            // HasUrlId is never set on either entry, so this checks that the unset state survives
            // the trip.
            Assert.Equal(sent.GetUrlMsg(i).HasUrlId, got.GetUrlMsg(i).HasUrlId);
        }
    }

    [Fact]
    public void FrameWithHeaderCutShortGivesNoMessage()
    {
        Msg_ChatMessage sent = new Msg_ChatMessage();
        sent.ChatContent = "hi";
        byte[] frame = Frame(MessageID.Msg_ChatMessage, 1, sent.ToByteArray());

        Packet packet = new Packet(true);
        // Keeps 5 of the 8 header bytes, cutting off part of the stamp and all of the body.
        packet.Decode(frame.AsSpan(0, PacketHeader.gStructLength - 3).ToArray());
        packet.ParseBytes();

        Assert.Null(packet.mObject);
    }
}
