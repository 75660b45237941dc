/*
 * Encodes a reply of three optional int32 values, RetCode, GangGiftCount and CommonGiftCount, as
 * fields 1 to 3 in protocol buffer wire format. The has-flags set by each setter decide which
 * fields SerializedSize counts and WriteTo writes, and both visit the fields in ascending number.
 * MergeFrom decodes tag by tag into the _base instance and returns it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCDistributeGangGiftRet : PacketDistributed {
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
    
    private bool hasGangGiftCount;
    public const int gangGiftCountFieldNumber = 2;
    private int gangGiftCount_ = 0;
    public bool HasGangGiftCount {
      get { return hasGangGiftCount; }
    }
    public int GangGiftCount {
      get { return gangGiftCount_; }
      set { SetGangGiftCount(value); }
    }
    public void SetGangGiftCount(int value) {
      hasGangGiftCount = true;
      gangGiftCount_ = value;
    }
    
    private bool hasCommonGiftCount;
    public const int commonGiftCountFieldNumber = 3;
    private int commonGiftCount_ = 0;
    public bool HasCommonGiftCount {
      get { return hasCommonGiftCount; }
    }
    public int CommonGiftCount {
      get { return commonGiftCount_; }
      set { SetCommonGiftCount(value); }
    }
    public void SetCommonGiftCount(int value) {
      hasCommonGiftCount = true;
      commonGiftCount_ = value;
    }
    
    /// <summary>
    /// -1 means the size has not been computed; after the first call the stored total is returned
    /// as is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasGangGiftCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, GangGiftCount);
      }
      if (HasCommonGiftCount) {
        // With GangGiftCount 3, CommonGiftCount 150 and RetCode unset, the total is (1 + 1) + (1 +
        // 2) = 5 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, CommonGiftCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing; the write order here matches the order counted in
      // SerializedSize.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasGangGiftCount) {
        output.WriteInt32(2, GangGiftCount);
      }
      if (HasCommonGiftCount) {
        output.WriteInt32(3, CommonGiftCount);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCDistributeGangGiftRet _this = (GCDistributeGangGiftRet)_base;
      uint tag;
      // Reads until ReadTag returns 0; tags 8, 16 and 24 are fields 1, 2 and 3 in varint form, and
      // a field seen twice keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.GangGiftCount = input.ReadInt32();
            break;
          }
          case 24: {
            _this.CommonGiftCount = input.ReadInt32();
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
