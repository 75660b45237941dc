/*
 * Carries a chat message: a recipient id and name, a channel number, the text, and a repeated list
 * of Msg_ChatUrlMessage entries, all in the Protocol Buffers wire format. Scalar fields use
 * presence flags, while urlMsg entries are embedded as length-prefixed sub-messages.
 * SerializedSize totals every present field plus each entry's nested size, and WriteTo emits the
 * same bytes in field-number order. MergeFrom reads tags until the end of input and appends each
 * embedded entry to the list. IsInitialized defers to the entries.
 */
#pragma warning disable 1591, 0612, 3021

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message
{

  #region Messages

  [global::System.Serializable]
  public class Msg_ChatMessage : PacketDistributed
  {
    #region Fields

    #region Field toPlayerGuid
    public const int toPlayerGuidFieldNumber = 1;
    private bool hasToPlayerGuid;
    private long toPlayerGuid_ = 0L;

    public bool HasToPlayerGuid
    {
      get { return hasToPlayerGuid; }
    }

    public long ToPlayerGuid
    {
      get { return toPlayerGuid_; }
      set { SetToPlayerGuid(value); }
    }

    public void SetToPlayerGuid(long value)
    {
      hasToPlayerGuid = true;
      toPlayerGuid_ = value;
    }
    #endregion

    #region Field toPlayerName
    public const int toPlayerNameFieldNumber = 2;
    private bool hasToPlayerName;
    private string toPlayerName_ = "";

    public bool HasToPlayerName
    {
      get { return hasToPlayerName; }
    }

    public string ToPlayerName
    {
      get { return toPlayerName_; }
      set { SetToPlayerName(value); }
    }

    public void SetToPlayerName(string value)
    {
      hasToPlayerName = true;
      toPlayerName_ = value;
    }
    #endregion

    #region Field channelType
    public const int channelTypeFieldNumber = 3;
    private bool hasChannelType;
    private int channelType_ = 0;

    public bool HasChannelType
    {
      get { return hasChannelType; }
    }

    public int ChannelType
    {
      get { return channelType_; }
      set { SetChannelType(value); }
    }

    public void SetChannelType(int value)
    {
      hasChannelType = true;
      channelType_ = value;
    }
    #endregion

    #region Field chatContent
    public const int chatContentFieldNumber = 4;
    private bool hasChatContent;
    private string chatContent_ = "";

    public bool HasChatContent
    {
      get { return hasChatContent; }
    }

    public string ChatContent
    {
      get { return chatContent_; }
      set { SetChatContent(value); }
    }

    public void SetChatContent(string value)
    {
      hasChatContent = true;
      chatContent_ = value;
    }
    #endregion

    #region Field urlMsg
    public const int urlMsgFieldNumber = 5;
    /// <summary>
    /// Backing list for repeated field 5. It has no presence flag, and an empty list writes
    /// nothing.
    /// </summary>
    private global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ChatUrlMessage> urlMsg_ = new global::Google.ProtocolBuffers.Collections.PopsicleList<global::selnero.message.Msg_ChatUrlMessage>();
    public scg::IList<global::selnero.message.Msg_ChatUrlMessage> urlMsgList
    {
      // Callers get a read-only view, so entries can be added only through AddUrlMsg.
      get { return pbc::Lists.AsReadOnly(urlMsg_); }
    }
    public int urlMsgCount
    {
      get { return urlMsg_.Count; }
    }
    /// <summary>
    /// index must lie in 0..urlMsgCount-1; otherwise the list indexer throws.
    /// </summary>
    public global::selnero.message.Msg_ChatUrlMessage GetUrlMsg(int index)
    {
      return urlMsg_[index];
    }
    /// <summary>
    /// Appends without checking for duplicates, so the same entry added twice is encoded twice.
    /// </summary>
    public void AddUrlMsg(global::selnero.message.Msg_ChatUrlMessage value)
    {
      urlMsg_.Add(value);
    }
    #endregion
    #endregion

    #region Methods

    private int memoizedSerializedSize = -1;

    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasToPlayerGuid)
      {
        size += pb::CodedOutputStream.ComputeInt64Size(1, ToPlayerGuid);
      }
      if (HasToPlayerName)
      {
        size += pb::CodedOutputStream.ComputeStringSize(2, ToPlayerName);
      }
      if (HasChannelType)
      {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ChannelType);
      }
      if (HasChatContent)
      {
        size += pb::CodedOutputStream.ComputeStringSize(4, ChatContent);
      }
      // Each entry costs a tag (1 byte for field 5), a varint length and its own body. An entry of
      // 20 bytes costs 1 + 1 + 20 = 22. An entry of 200 bytes needs a 2-byte length, giving 203.
      foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList)
      {
        int subSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(5)
             + pb::CodedOutputStream.ComputeRawVarint32Size((uint)subSize) + subSize;

      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasToPlayerGuid)
      {
        output.WriteInt64(1, ToPlayerGuid);
      }
      if (HasToPlayerName)
      {
        output.WriteString(2, ToPlayerName);
      }
      if (HasChannelType)
      {
        output.WriteInt32(3, ChannelType);
      }
      if (HasChatContent)
      {
        output.WriteString(4, ChatContent);
      }
      foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList)
      {
        output.WriteTag(5, pb::WireFormat.WireType.LengthDelimited);
        // The length prefix must equal the byte count that element.WriteTo produces, which is why
        // both come from element.SerializedSize.
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);

      }
    }



    /// <summary>
    /// _base must be a Msg_ChatMessage. Decoded fields are assigned or appended onto it, so merging
    /// into an instance that already holds entries adds to them rather than replacing them.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      Msg_ChatMessage result = (Msg_ChatMessage)(object)_base;
      while (true)
      {
        uint tag = input.ReadTag();
        switch (tag)
        {
          case 0:
            {
              return result;
            }
          default:
            {
              break; 
            }
          case 8:
            {
              result.ToPlayerGuid = input.ReadInt64();
              break;
            }
          case 18:
            {
              result.ToPlayerName = input.ReadString();
              break;
            }
          case 24:
            {
              result.ChannelType = input.ReadInt32();
              break;
            }
          case 34:
            {
              result.ChatContent = input.ReadString();
              break;
            }
          // Tag 42 is (5 << 3) | 2, a length-delimited embedded message. ReadMessage fills a fresh
          // Msg_ChatUrlMessage from the prefixed bytes, and the entry is then appended.
          case 42:
            {
              global::selnero.message.Msg_ChatUrlMessage subBuilder = new global::selnero.message.Msg_ChatUrlMessage();
              input.ReadMessage(subBuilder);
              result.AddUrlMsg(subBuilder);
              break;
            }
        }
      }
    }
    #endregion
    /// <summary>
    /// Returns false as soon as any entry reports false. With no entries it returns true.
    /// </summary>
    public override bool IsInitialized()
    {
      foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList)
      {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
