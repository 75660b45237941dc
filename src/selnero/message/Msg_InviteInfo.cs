/*
 * Describes an invitation: its id and type, the sender's id, name, level and career id, current
 * and maximum member counts, and a parameter string. These are held as nine optional protocol
 * buffer fields, seven int32 and two strings. Each setter flags its field as present, and
 * SerializedSize adds up the flagged fields once and caches the sum. WriteTo writes them in field
 * order 1 to 9, and MergeFrom decodes tags into the given instance until input runs out, so the
 * last occurrence of a field wins. Set all fields before the first size or write call, because the
 * cached size is kept.
 */
using System;
using System.Xml.Serialization;
using Google.ProtocolBuffers;


namespace selnero.message
{
  [Serializable]
  public class Msg_InviteInfo : PacketDistributed {
    
    public const int inviteIdFieldNumber = 1;
    private int inviteId_ = 0;
    private bool hasInviteId;
    public bool HasInviteId {
      get { return hasInviteId; }
    }
    public int InviteId {
      get { return inviteId_; }
      set { SetInviteId(value); }
    }
    public void SetInviteId(int value) {
      hasInviteId = true;
      inviteId_ = value;
    }
    
    public const int fromPlayerIdFieldNumber = 2;
    private int fromPlayerId_ = 0;
    private bool hasFromPlayerId;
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
    
    /// <summary>
    /// Field 3 is a string, so it is length-delimited on the wire (tag 26), unlike the varint int32
    /// fields around it.
    /// </summary>
    public const int fromPlayerNameFieldNumber = 3;
    /// <summary>
    /// An unset string reads back as an empty string, not null; HasFromPlayerName tells an unset
    /// name from an empty one.
    /// </summary>
    private string fromPlayerName_ = "";
    private bool hasFromPlayerName;
    public bool HasFromPlayerName {
      get { return hasFromPlayerName; }
    }
    public string FromPlayerName {
      get { return fromPlayerName_; }
      set { SetFromPlayerName(value); }
    }
    /// <summary>
    /// Flags presence even for an empty string, which is then written as a tag plus a zero length,
    /// 2 bytes.
    /// </summary>
    public void SetFromPlayerName(string value) {
      hasFromPlayerName = true;
      fromPlayerName_ = value;
    }
    
    public const int fromPlayerLevelFieldNumber = 4;
    private int fromPlayerLevel_ = 0;
    private bool hasFromPlayerLevel;
    public bool HasFromPlayerLevel {
      get { return hasFromPlayerLevel; }
    }
    public int FromPlayerLevel {
      get { return fromPlayerLevel_; }
      set { SetFromPlayerLevel(value); }
    }
    public void SetFromPlayerLevel(int value) {
      hasFromPlayerLevel = true;
      fromPlayerLevel_ = value;
    }
    
    public const int fromPlayerCareerIdFieldNumber = 5;
    private int fromPlayerCareerId_ = 0;
    private bool hasFromPlayerCareerId;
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
    
    /// <summary>
    /// MemberSize and MaxMemberSize are independent fields; nothing here keeps MemberSize at or
    /// below MaxMemberSize.
    /// </summary>
    public const int memberSizeFieldNumber = 6;
    private int memberSize_ = 0;
    private bool hasMemberSize;
    public bool HasMemberSize {
      get { return hasMemberSize; }
    }
    public int MemberSize {
      get { return memberSize_; }
      set { SetMemberSize(value); }
    }
    public void SetMemberSize(int value) {
      hasMemberSize = true;
      memberSize_ = value;
    }
    
    public const int maxMemberSizeFieldNumber = 7;
    private int maxMemberSize_ = 0;
    private bool hasMaxMemberSize;
    public bool HasMaxMemberSize {
      get { return hasMaxMemberSize; }
    }
    public int MaxMemberSize {
      get { return maxMemberSize_; }
      set { SetMaxMemberSize(value); }
    }
    public void SetMaxMemberSize(int value) {
      hasMaxMemberSize = true;
      maxMemberSize_ = value;
    }
    
    public const int inviteTypeFieldNumber = 8;
    private int inviteType_ = 0;
    private bool hasInviteType;
    public bool HasInviteType {
      get { return hasInviteType; }
    }
    public int InviteType {
      get { return inviteType_; }
      set { SetInviteType(value); }
    }
    public void SetInviteType(int value) {
      hasInviteType = true;
      inviteType_ = value;
    }
    
    /// <summary>
    /// Field 9 is still below 16, so its tag is one byte like the others.
    /// </summary>
    public const int inviteParasFieldNumber = 9;
    private string inviteParas_ = "";
    private bool hasInviteParas;
    public bool HasInviteParas {
      get { return hasInviteParas; }
    }
    public string InviteParas {
      get { return inviteParas_; }
      set { SetInviteParas(value); }
    }
    public void SetInviteParas(string value) {
      hasInviteParas = true;
      inviteParas_ = value;
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasInviteId) {
        size += CodedOutputStream.ComputeInt32Size(1, InviteId);
      }
      if (HasFromPlayerId) {
        size += CodedOutputStream.ComputeInt32Size(2, FromPlayerId);
      }
      if (HasFromPlayerName) {
        // A string's size is the tag, plus a varint of its UTF-8 byte count, plus the bytes. A
        // 3-character ASCII name takes 1 + 1 + 3 = 5 bytes; non-ASCII characters take more than
        // one byte each.
        size += CodedOutputStream.ComputeStringSize(3, FromPlayerName);
      }
      if (HasFromPlayerLevel) {
        size += CodedOutputStream.ComputeInt32Size(4, FromPlayerLevel);
      }
      if (HasFromPlayerCareerId) {
        size += CodedOutputStream.ComputeInt32Size(5, FromPlayerCareerId);
      }
      if (HasMemberSize) {
        size += CodedOutputStream.ComputeInt32Size(6, MemberSize);
      }
      if (HasMaxMemberSize) {
        size += CodedOutputStream.ComputeInt32Size(7, MaxMemberSize);
      }
      if (HasInviteType) {
        size += CodedOutputStream.ComputeInt32Size(8, InviteType);
      }
      if (HasInviteParas) {
        size += CodedOutputStream.ComputeStringSize(9, InviteParas);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(CodedOutputStream output) {
      // Fills the size cache before writing; the local is not read.
      int size = SerializedSize();
      if (HasInviteId) {
        output.WriteInt32(1, InviteId);
      }
      if (HasFromPlayerId) {
        output.WriteInt32(2, FromPlayerId);
      }
      if (HasFromPlayerName) {
        // Written in field order among the int32 fields, matching the size computation above.
        output.WriteString(3, FromPlayerName);
      }
      if (HasFromPlayerLevel) {
        output.WriteInt32(4, FromPlayerLevel);
      }
      if (HasFromPlayerCareerId) {
        output.WriteInt32(5, FromPlayerCareerId);
      }
      if (HasMemberSize) {
        output.WriteInt32(6, MemberSize);
      }
      if (HasMaxMemberSize) {
        output.WriteInt32(7, MaxMemberSize);
      }
      if (HasInviteType) {
        output.WriteInt32(8, InviteType);
      }
      if (HasInviteParas) {
        output.WriteString(9, InviteParas);
      }
    }
    
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_InviteInfo retVal = (Msg_InviteInfo)_base;
      while (true) {
        // Tags combine field number and wire type as field << 3 | type, where type is 0 for
        // varints and 2 for strings.
        switch (input.ReadTag()) {
          case 0: {
            return retVal;
          }
          case 8: {
            retVal.InviteId = (int)input.ReadInt32();
            break;
          }
          case 16: {
            retVal.FromPlayerId = (int)input.ReadInt32();
            break;
          }
          // 26 is field 3, length-delimited (3 << 3 | 2).
          case 26: {
            retVal.FromPlayerName = input.ReadString();
            break;
          }
          case 32: {
            retVal.FromPlayerLevel = (int)input.ReadInt32();
            break;
          }
          case 40: {
            retVal.FromPlayerCareerId = (int)input.ReadInt32();
            break;
          }
          case 48: {
            retVal.MemberSize = (int)input.ReadInt32();
            break;
          }
          case 56: {
            retVal.MaxMemberSize = (int)input.ReadInt32();
            break;
          }
          case 64: {
            retVal.InviteType = (int)input.ReadInt32();
            break;
          }
          // 74 is field 9, length-delimited (9 << 3 | 2).
          case 74: {
            retVal.InviteParas = input.ReadString();
            break;
          }
        }
      }
    }
    /// <summary>
    /// All nine fields are optional, so this is true whatever is set.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
