/*
 * Holds a reply with an optional int32 RetCode as field 1 and a nested Msg_PlayerBaseInfo as field
 * 2. The nested message starts as an empty instance. SerializedSize and WriteTo always include it
 * as a length-delimited field, whether or not HasBaseInfo is set. MergeFrom builds a fresh
 * Msg_PlayerBaseInfo for each field-2 occurrence and assigns it, so the last one read wins.
 * IsInitialized consults the nested message only when HasBaseInfo is set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCAskPlayerBaseInfoRet : PacketDistributed {
    #region Construction
    public GCAskPlayerBaseInfoRet() {}
    #endregion
    #region Fields
    private int retCode_ = 0;
    /// <summary>
    /// Starts as an empty instance so sizing and writing have an object to call before any setter
    /// runs.
    /// </summary>
    private Msg_PlayerBaseInfo baseInfo_ = new Msg_PlayerBaseInfo();
    #endregion
    #region Standard message methods
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Field 2 is counted unconditionally, so even an unset BaseInfo adds at least its tag and a
      // zero length, 2 bytes.
      if (true) {
        int msg_size = BaseInfo.SerializedSize();
        // Example: a 5-byte nested message costs 1 tag byte, 1 length byte and its 5 bytes, 7 in
        // all; above 127 bytes the length prefix grows to two bytes.
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msg_size) + msg_size;
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();

      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (true) {
        // The length prefix goes before the nested bytes so a reader knows where the nested
        // message ends; it comes from the nested message's own SerializedSize.
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) BaseInfo.SerializedSize());
        BaseInfo.WriteTo(output);
      }
    }
    
    #endregion
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCAskPlayerBaseInfoRet self=(GCAskPlayerBaseInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return self;
          }
          default: {
            break;
          }
          case 8: {
            self.RetCode = input.ReadInt32();
            break;
          }
          // 18 is field 2 with wire type 2, length-delimited.
          case 18: {
            // A new instance per occurrence, instead of merging into the current BaseInfo, means a
            // repeated field 2 replaces the earlier value.
            global::selnero.message.Msg_PlayerBaseInfo subBuilder = new global::selnero.message.Msg_PlayerBaseInfo();
            input.ReadMessage(subBuilder);
            self.BaseInfo = subBuilder;
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      if (HasBaseInfo) {
        if (!BaseInfo.IsInitialized()) return false;
      }
      return true;
    }
    
    #region Extensions
    #endregion
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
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
    public const int baseInfoFieldNumber = 2;
    private bool hasBaseInfo;
    public bool HasBaseInfo {
      get { return hasBaseInfo; }
    }
    public global::selnero.message.Msg_PlayerBaseInfo BaseInfo {
      get { return baseInfo_; }
      set { SetBaseInfo(value); }
    }
    public void SetBaseInfo(global::selnero.message.Msg_PlayerBaseInfo value) {
      hasBaseInfo = true;
      baseInfo_ = value;
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
