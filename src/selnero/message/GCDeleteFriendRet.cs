using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCDeleteFriendRet : PacketDistributed {
    private bool hasRetCode;
    public const int retCodeFieldNumber = 1;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    private bool hasType;
    public const int typeFieldNumber = 2;
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    private bool hasSubType;
    public const int subTypeFieldNumber = 3;
    private int subType_ = 0;
    public bool HasSubType {
      get { return hasSubType; }
    }
    public int SubType {
      get { return subType_; }
      set { SetSubType(value); }
    }
    public void SetSubType(int value) {
      hasSubType = true;
      subType_ = value;
    }
    
    private bool hasPlayerName;
    public const int playerNameFieldNumber = 4;
    /// <summary>
    /// Defaults to the empty string, which the getter returns while HasPlayerName is false; it is
    /// not serialized until set.
    /// </summary>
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
    
    /// <summary>
    /// -1 means not yet computed, since 0 is the size of a message with no fields set.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      if (HasSubType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, SubType);
      }
      if (HasPlayerName) {
        // A string costs tag + varint length + UTF-8 bytes, so "abc" gives 1 + 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeStringSize(4, PlayerName);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasType) {
        output.WriteInt32(2, Type);
      }
      if (HasSubType) {
        output.WriteInt32(3, SubType);
      }
      if (HasPlayerName) {
        output.WriteString(4, PlayerName);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCDeleteFriendRet _this = (GCDeleteFriendRet)_base;
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input; tags 8, 16 and 24 are varint fields
      // 1 to 3.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Type = input.ReadInt32();
            break;
          }
          case 24: {
            _this.SubType = input.ReadInt32();
            break;
          }
          // 34 is field 4 with wire type 2 (length-delimited): (4 << 3) | 2.
          case 34: {
            _this.PlayerName = input.ReadString();
            break;
          }
        }
      }
      // Returns the same object passed in as _base, now holding the decoded fields.
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
