/*
 * Carries one optional 32-bit Index as varint field 1. The presence flag, not the value, decides
 * whether the field is counted and written, so an Index explicitly set to 0 is still sent. The
 * size is cached on the first SerializedSize call and setting Index afterwards does not refresh
 * it. MergeFrom reads tag 8 into _base until the end of input.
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
  public class CGBuySaleItem : PacketDistributed {
    public const int indexFieldNumber = 1;
    /// <summary>
    /// Set only by SetIndex or the Index setter. Nothing clears it once set.
    /// </summary>
    private bool hasIndex;
    public bool HasIndex {
      get { return hasIndex; }
    }
    private int index_;
    public int Index {
      get { return index_; }
      set { SetIndex(value); }
    }
    public void SetIndex(int value) {
      hasIndex = true;
      index_ = value;
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasIndex) {
        // For example, Index 5 takes 1 + 1 = 2 bytes. A negative Index is sign-extended to a
        // 10-byte varint, 11 bytes in all.
        size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasIndex) {
        output.WriteInt32(1, Index);
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGBuySaleItem)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBuySaleItem _this = (CGBuySaleItem)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is field 1 with varint encoding. If the field appears twice, the later value
          // overwrites the earlier one.
          case 8: {
            _this.Index = input.ReadInt32();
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
