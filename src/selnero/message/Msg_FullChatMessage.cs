/*
 * Holds one chat message's fields (sender and recipient values, channel, text, a repeated list of
 * Msg_ChatUrlMessage entries and two extra integers) and converts them to and from the protocol
 * buffer wire format. Each scalar field pairs a value with a presence flag that its setter turns
 * on. SerializedSize and WriteTo emit only fields whose flag is set, in field-number order, and
 * write the URL list element by element as length-prefixed sub-messages. MergeFrom reads tags
 * until the stream reports 0 and routes each known tag to the same setters, so decoding marks
 * fields present just as manual assignment does. SerializedSize caches its result in
 * memoizedSerializedSize, and WriteTo calls it first.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {   
  [global::System.Serializable]
  public class Msg_FullChatMessage: PacketDistributed {
    
    #region Field Numbers
    /// <summary>
    /// Field number 1 is the wire key for the sender guid. SerializedSize, WriteTo and MergeFrom
    /// use the literal 1 and the tag 8 rather than this constant, so renumbering the field means
    /// editing all three places.
    /// </summary>
    public const int fromPlayerGuidFieldNumber = 1;
    /// <summary>
    /// Presence flag: it stays false until a setter runs, and only after that is the field counted
    /// and written. No shown code clears it, so assigning 0 still sends the field as a tag plus one
    /// zero byte, 2 bytes in all.
    /// </summary>
    private bool hasFromPlayerGuid;
    private long fromPlayerGuid_ = 0L;
    public bool HasFromPlayerGuid {
      get { return hasFromPlayerGuid; }
    }
    public long FromPlayerGuid {
      get { return fromPlayerGuid_; }
      set { SetFromPlayerGuid(value); }
    }
    /// <summary>
    /// Every property setter in this class goes through its Set method, so the flag and the value
    /// always change together.
    /// </summary>
    public void SetFromPlayerGuid(long value) {
      hasFromPlayerGuid = true;
      fromPlayerGuid_ = value;
    }
    
    public const int fromPlayerIdFieldNumber = 2;
    private bool hasFromPlayerId;
    private int fromPlayerId_ = 0;
    public bool HasFromPlayerId {
      get { return hasFromPlayerId; }
    }
    public int FromPlayerId {
      get { return fromPlayerId_; }
      set { SetFromPlayerId(value); }
    }
    public void SetFromPlayerId(int value) {
      hasFromPlayerId = true;
      fromPlayerId_ = value;
    }
    
    public const int fromPlayerNameFieldNumber = 3;
    private bool hasFromPlayerName;
    /// <summary>
    /// Defaults to the empty string, so reading FromPlayerName before any set returns "" rather
    /// than null, and HasFromPlayerName is false.
    /// </summary>
    private string fromPlayerName_ = "";
    public bool HasFromPlayerName {
      get { return hasFromPlayerName; }
    }
    public string FromPlayerName {
      get { return fromPlayerName_; }
      set { SetFromPlayerName(value); }
    }
    public void SetFromPlayerName(string value) {
      hasFromPlayerName = true;
      fromPlayerName_ = value;
    }
    
    public const int fromPlayerCareerIdFieldNumber = 4;
    private bool hasFromPlayerCareerId;
    private int fromPlayerCareerId_ = 0;
    public bool HasFromPlayerCareerId {
      get { return hasFromPlayerCareerId; }
    }
    public int FromPlayerCareerId {
      get { return fromPlayerCareerId_; }
      set { SetFromPlayerCareerId(value); }
    }
    public void SetFromPlayerCareerId(int value) {
      hasFromPlayerCareerId = true;
      fromPlayerCareerId_ = value;
    }
    
    public const int fromPlayerSexIdFieldNumber = 5;
    private bool hasFromPlayerSexId;
    private int fromPlayerSexId_ = 0;
    public bool HasFromPlayerSexId {
      get { return hasFromPlayerSexId; }
    }
    public int FromPlayerSexId {
      get { return fromPlayerSexId_; }
      set { SetFromPlayerSexId(value); }
    }
    public void SetFromPlayerSexId(int value) {
      hasFromPlayerSexId = true;
      fromPlayerSexId_ = value;
    }
    
    public const int fromPlayerVipLevelFieldNumber = 6;
    private bool hasFromPlayerVipLevel;
    private int fromPlayerVipLevel_ = 0;
    public bool HasFromPlayerVipLevel {
      get { return hasFromPlayerVipLevel; }
    }
    public int FromPlayerVipLevel {
      get { return fromPlayerVipLevel_; }
      set { SetFromPlayerVipLevel(value); }
    }
    public void SetFromPlayerVipLevel(int value) {
      hasFromPlayerVipLevel = true;
      fromPlayerVipLevel_ = value;
    }
    
    public const int toPlayerGuidFieldNumber = 7;
    private bool hasToPlayerGuid;
    private long toPlayerGuid_ = 0L;
    public bool HasToPlayerGuid {
      get { return hasToPlayerGuid; }
    }
    public long ToPlayerGuid {
      get { return toPlayerGuid_; }
      set { SetToPlayerGuid(value); }
    }
    public void SetToPlayerGuid(long value) {
      hasToPlayerGuid = true;
      toPlayerGuid_ = value;
    }
    
    public const int toPlayerNameFieldNumber = 8;
    private bool hasToPlayerName;
    private string toPlayerName_ = "";
    public bool HasToPlayerName {
      get { return hasToPlayerName; }
    }
    public string ToPlayerName {
      get { return toPlayerName_; }
      set { SetToPlayerName(value); }
    }
    public void SetToPlayerName(string value) {
      hasToPlayerName = true;
      toPlayerName_ = value;
    }
    
    public const int toPlayerVipLevelFieldNumber = 9;
    private bool hasToPlayerVipLevel;
    private int toPlayerVipLevel_ = 0;
    public bool HasToPlayerVipLevel {
      get { return hasToPlayerVipLevel; }
    }
    public int ToPlayerVipLevel {
      get { return toPlayerVipLevel_; }
      set { SetToPlayerVipLevel(value); }
    }
    public void SetToPlayerVipLevel(int value) {
      hasToPlayerVipLevel = true;
      toPlayerVipLevel_ = value;
    }
    
    public const int channelTypeFieldNumber = 10;
    private bool hasChannelType;
    private int channelType_ = 0;
    public bool HasChannelType {
      get { return hasChannelType; }
    }
    public int ChannelType {
      get { return channelType_; }
      set { SetChannelType(value); }
    }
    public void SetChannelType(int value) {
      hasChannelType = true;
      channelType_ = value;
    }
    
    public const int chatContentFieldNumber = 11;
    private bool hasChatContent;
    private string chatContent_ = "";
    public bool HasChatContent {
      get { return hasChatContent; }
    }
    public string ChatContent {
      get { return chatContent_; }
      set { SetChatContent(value); }
    }
    public void SetChatContent(string value) {
      hasChatContent = true;
      chatContent_ = value;
    }
    
    public const int urlMsgFieldNumber = 12;
    /// <summary>
    /// Repeated field with no presence flag. An empty list writes nothing, and each added or
    /// decoded element is appended in order, with duplicates kept.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_ChatUrlMessage> urlMsg_ = new PopsicleList<global::selnero.message.Msg_ChatUrlMessage>();
    /// <summary>
    /// Read-only view of the list. New entries go through AddUrlMsg so that they land in urlMsg_.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_ChatUrlMessage> urlMsgList {
      get { return pbc::Lists.AsReadOnly(urlMsg_); }
    }
    public int urlMsgCount {
      get { return urlMsg_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..urlMsgCount-1, because it is passed straight to the list indexer.
    /// </summary>
    public global::selnero.message.Msg_ChatUrlMessage GetUrlMsg(int index) {
      return urlMsg_[index];
    }
    public void AddUrlMsg(global::selnero.message.Msg_ChatUrlMessage value) {
      urlMsg_.Add(value);
    }
    
    public const int tempLongFieldNumber = 13;
    private bool hasTempLong;
    private long tempLong_ = 0L;
    public bool HasTempLong {
      get { return hasTempLong; }
    }
    public long TempLong {
      get { return tempLong_; }
      set { SetTempLong(value); }
    }
    public void SetTempLong(long value) {
      hasTempLong = true;
      tempLong_ = value;
    }
    
    public const int isChatGmFieldNumber = 14;
    private bool hasIsChatGm;
    private int isChatGm_ = 0;
    public bool HasIsChatGm {
      get { return hasIsChatGm; }
    }
    public int IsChatGm {
      get { return isChatGm_; }
      set { SetIsChatGm(value); }
    }
    public void SetIsChatGm(int value) {
      hasIsChatGm = true;
      isChatGm_ = value;
    }
    
    #endregion
    
    /// <summary>
    /// Cached byte count, where -1 means not yet computed. Once SerializedSize sets it, every later
    /// call returns it unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Each present scalar costs its tag plus its encoding. For example, FromPlayerGuid = 1
        // adds 1 tag byte and 1 varint byte. FromPlayerName "abc" adds 1 tag byte, 1 length byte
        // and 3 UTF-8 bytes, 5 in all.
        size = 0;
        if (HasFromPlayerGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, FromPlayerGuid);
        }
        if (HasFromPlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, FromPlayerId);
        }
        if (HasFromPlayerName) {
          size += pb::CodedOutputStream.ComputeStringSize(3, FromPlayerName);
        }
        if (HasFromPlayerCareerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, FromPlayerCareerId);
        }
        if (HasFromPlayerSexId) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, FromPlayerSexId);
        }
        if (HasFromPlayerVipLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, FromPlayerVipLevel);
        }
        if (HasToPlayerGuid) {
          size += pb::CodedOutputStream.ComputeInt64Size(7, ToPlayerGuid);
        }
        if (HasToPlayerName) {
          size += pb::CodedOutputStream.ComputeStringSize(8, ToPlayerName);
        }
        if (HasToPlayerVipLevel) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, ToPlayerVipLevel);
        }
        if (HasChannelType) {
          // From field 10 on, the class constants replace the literals. The numbers match the tags
          // decoded in MergeFrom.
          size += pb::CodedOutputStream.ComputeInt32Size(Msg_FullChatMessage.channelTypeFieldNumber, ChannelType);
        }
        if (HasChatContent) {
          size += pb::CodedOutputStream.ComputeStringSize(Msg_FullChatMessage.chatContentFieldNumber, ChatContent);
        }
        // Each URL entry is framed as a tag, a varint length, then the sub-message body. A 20-byte
        // element at field 12 costs 1 + 1 + 20 = 22 bytes, since tag 98 and length 20 each fit in
        // one varint byte.
        foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList) {
          int lengthSize = element.SerializedSize();
          size += pb::CodedOutputStream.ComputeTagSize(Msg_FullChatMessage.urlMsgFieldNumber) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) lengthSize) + lengthSize;
        }
        if (HasTempLong) {
          size += pb::CodedOutputStream.ComputeInt64Size(Msg_FullChatMessage.tempLongFieldNumber, TempLong);
        }
        if (HasIsChatGm) {
          size += pb::CodedOutputStream.ComputeInt32Size(Msg_FullChatMessage.isChatGmFieldNumber, IsChatGm);
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills memoizedSerializedSize, and through it each URL element's own size, before any bytes
      // are written.
      int size = SerializedSize();
      // The field order here matches SerializedSize, so the byte count it computed covers exactly
      // these writes.
      if (HasFromPlayerGuid) {
        output.WriteInt64(1, FromPlayerGuid);
      }
      if (HasFromPlayerId) {
        output.WriteInt32(2, FromPlayerId);
      }
      if (HasFromPlayerName) {
        output.WriteString(3, FromPlayerName);
      }
      if (HasFromPlayerCareerId) {
        output.WriteInt32(4, FromPlayerCareerId);
      }
      if (HasFromPlayerSexId) {
        output.WriteInt32(5, FromPlayerSexId);
      }
      if (HasFromPlayerVipLevel) {
        output.WriteInt32(6, FromPlayerVipLevel);
      }
      if (HasToPlayerGuid) {
        output.WriteInt64(7, ToPlayerGuid);
      }
      if (HasToPlayerName) {
        output.WriteString(8, ToPlayerName);
      }
      if (HasToPlayerVipLevel) {
        output.WriteInt32(9, ToPlayerVipLevel);
      }
      if (HasChannelType) {
        output.WriteInt32(Msg_FullChatMessage.channelTypeFieldNumber, ChannelType);
      }
      if (HasChatContent) {
        output.WriteString(Msg_FullChatMessage.chatContentFieldNumber, ChatContent);
      }
      foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList) {
        // The length prefix must be written before element.WriteTo, because a reader uses it to
        // know where the sub-message ends.
        output.WriteTag(Msg_FullChatMessage.urlMsgFieldNumber, global::Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasTempLong) {
        output.WriteInt64(Msg_FullChatMessage.tempLongFieldNumber, TempLong);
      }
      if (HasIsChatGm) {
        output.WriteInt32(Msg_FullChatMessage.isChatGmFieldNumber, IsChatGm);
      }    
    }

    /// <summary>
    /// Decodes into _base rather than this instance and returns it. _base must be a
    /// Msg_FullChatMessage, or the cast throws InvalidCastException. A scalar field read again
    /// overwrites the earlier value, while URL entries pile up on top of any already in base_.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_FullChatMessage base_ =(Msg_FullChatMessage)_base;
      while (true) {
        // Each tag is (field number << 3) | wire type. So 8 is field 1 as a varint, and 26 is
        // field 3 as length-delimited (3 << 3 = 24, plus 2).
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 at the end of input, and this case is the loop's only normal exit.
          case    0: {            
            return base_;
          }
		  case 8: {
          base_.FromPlayerGuid = input.ReadInt64();
          break;
        }
        case 16: {
          base_.FromPlayerId = input.ReadInt32();
          break;
        }
        case 26: {
          base_.FromPlayerName = input.ReadString();
          break;
        }
        case 32: {
          base_.FromPlayerCareerId = input.ReadInt32();
          break;
        }
        case 40: {
          base_.FromPlayerSexId = input.ReadInt32();
          break;
        }
        case 48: {
          base_.FromPlayerVipLevel = input.ReadInt32();
          break;
        }
        case 56: {
          base_.ToPlayerGuid = input.ReadInt64();
          break;
        }
        case 66: {
          base_.ToPlayerName = input.ReadString();
          break;
        }
        case 72: {
          base_.ToPlayerVipLevel = input.ReadInt32();
          break;
        }
        case 80: {
          base_.ChannelType = input.ReadInt32();
          break;
        }
        case 90: {
          base_.ChatContent = input.ReadString();
          break;
        }
        // 98 = (12 << 3) | 2. Each occurrence creates a fresh Msg_ChatUrlMessage, fills it from
        // the length-prefixed bytes and appends it, so N occurrences yield N list entries.
        case 98: {
          global::selnero.message.Msg_ChatUrlMessage subMessage = new global::selnero.message.Msg_ChatUrlMessage();
          input.ReadMessage(subMessage);
          base_.AddUrlMsg(subMessage);
          break;
        }
        case 104: {
          base_.TempLong = input.ReadInt64();
          break;
        }
        case 112: {
          base_.IsChatGm = input.ReadInt32();
          break;
        }
        }
      }
    }
    
    /// <summary>
    /// True only when every URL entry reports itself initialized. An empty list gives true, and the
    /// scalar fields are not checked.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_ChatUrlMessage element in urlMsgList) { if (!element.IsInitialized()) return false; }
      return true;
    }
    
  }

}
