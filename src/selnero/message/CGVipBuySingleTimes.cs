/*
 * Holds one optional integer, a copy activity type, as field 1, and sizes, writes and reads it in
 * protocol buffer wire format, leaving it out entirely when it was never set.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGVipBuySingleTimes : PacketDistributed {
    public const int copyActivityTypeFieldNumber = 1;
    private bool hasCopyActivityType;
    private int copyActivityType_ = 0;
    public bool HasCopyActivityType {
      get { return hasCopyActivityType; }
    }
    public int CopyActivityType {
      get { return copyActivityType_; }
      set { SetCopyActivityType(value); }
    }
    public void SetCopyActivityType(int value) {
        hasCopyActivityType = true;
        copyActivityType_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasCopyActivityType) {
        // Tag byte plus varint: a value of 3 costs 2 bytes, while a negative int32 is
        // sign-extended to a 10-byte varint, 11 bytes with the tag.
        size += pb::CodedOutputStream.ComputeInt32Size(1, CopyActivityType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyActivityType) {
        output.WriteInt32(1, CopyActivityType);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The base passed in must be this type or the cast throws InvalidCastException; decoded
      // values go into that object, not a new one.
      CGVipBuySingleTimes _this = (CGVipBuySingleTimes) _base;      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            // Tag 8 is field 1 as a varint; a repeated occurrence overwrites the earlier value,
            // and the loop ends only when ReadTag returns 0 at end of input.
            _this.CopyActivityType = input.ReadInt32();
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

#endregion Designer generated code
