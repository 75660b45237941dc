/*
 * Carries one optional 64-bit TreasureGuid as varint field 1. Its presence flag is set by the
 * setter and governs whether the field is counted and written. SerializedSize caches its result on
 * first use, and WriteTo calls it first. MergeFrom reads tag 8 into the TreasureGuid of _base and
 * returns when the input ends.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

using ShjxCore;
namespace selnero.message {
#region Messages
  [global::System.Serializable]
  public class CGDecomposTreasure : PacketDistributed {
    public const int treasureGuidFieldNumber = 1;
    /// <summary>
    /// False until TreasureGuid is assigned, even when the assigned value is 0.
    /// </summary>
    private bool hasTreasureGuid;
    public bool HasTreasureGuid {
      get { return hasTreasureGuid; }
    }
    private long treasureGuid_;
    public long TreasureGuid {
      get { return treasureGuid_; }
      set { SetTreasureGuid(value); }
    }
    public void SetTreasureGuid(long value) {
      hasTreasureGuid = true;
      treasureGuid_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasTreasureGuid) {
        // For example, a value of 300 takes 1 tag byte + 2 varint bytes = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, TreasureGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasTreasureGuid) {
        output.WriteInt64(1, TreasureGuid);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGDecomposTreasure)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast throws InvalidCastException if _base is a different packet type.
      CGDecomposTreasure _this = (CGDecomposTreasure)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // The property setter used here also marks the field present, so a parsed packet reports
          // HasTreasureGuid true.
          case 8: {
            _this.TreasureGuid = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
  
}
