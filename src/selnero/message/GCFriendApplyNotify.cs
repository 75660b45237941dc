/*
 * Encodes a notice of an optional int32 NotifyType, an optional int64 FriendGuid and an optional
 * string PlayerName as fields 1 to 3 in protocol buffer wire format. Setters mark each field
 * present, and only present fields are counted by SerializedSize and written by WriteTo, in number
 * order. MergeFrom decodes into the _base instance and returns it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCFriendApplyNotify : PacketDistributed {
    private bool hasNotifyType;
    public const int notifyTypeFieldNumber = 1;
    private int notifyType_ = 0;
    public bool HasNotifyType {
      get { return hasNotifyType; }
    }
    public int NotifyType {
      get { return notifyType_; }
      set { SetNotifyType(value); }
    }
    public void SetNotifyType(int value) {
      hasNotifyType = true;
      notifyType_ = value;
    }
    
    private bool hasFriendGuid;
    public const int friendGuidFieldNumber = 2;
    /// <summary>
    /// A 64-bit value, read and written with the int64 varint calls rather than the int32 ones.
    /// </summary>
    private long friendGuid_ = 0L;
    public bool HasFriendGuid {
      get { return hasFriendGuid; }
    }
    public long FriendGuid {
      get { return friendGuid_; }
      set { SetFriendGuid(value); }
    }
    public void SetFriendGuid(long value) {
      hasFriendGuid = true;
      friendGuid_ = value;
    }
    
    private bool hasPlayerName;
    public const int playerNameFieldNumber = 3;
    private string playerName_ = "";
    public bool HasPlayerName {
      get { return hasPlayerName; }
    }
    public string PlayerName {
      get { return playerName_; }
      set { SetPlayerName(value); }
    }
    public void SetPlayerName(string value) {
      hasPlayerName = true;
      playerName_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// -1 marks the size as not computed; once stored, later calls return it directly.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasNotifyType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, NotifyType);
      }
      if (HasFriendGuid) {
        // An int64 varint carries 7 bits per byte, so a FriendGuid of 1000000 needs 3 bytes and
        // the field costs 1 + 3 = 4; negative values take 10 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(2, FriendGuid);
      }
      if (HasPlayerName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, PlayerName);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasNotifyType) {
        output.WriteInt32(1, NotifyType);
      }
      if (HasFriendGuid) {
        output.WriteInt64(2, FriendGuid);
      }
      if (HasPlayerName) {
        output.WriteString(3, PlayerName);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCFriendApplyNotify _this = (GCFriendApplyNotify)_base;
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            _this.NotifyType = input.ReadInt32();
            break;
          }
          // 16 is field 2 as a varint; ReadInt64 keeps the full 64-bit value.
          case 16: {
            _this.FriendGuid = input.ReadInt64();
            break;
          }
          // 26 is field 3 with wire type 2: (3 << 3) | 2.
          case 26: {
            _this.PlayerName = input.ReadString();
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
