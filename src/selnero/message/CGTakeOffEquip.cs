/*
 * Carries one optional int64 item id as field 1. Reading and writing go through a has-flag, so an
 * id that was never set adds no bytes. MergeFrom loops on tags until 0 at end of input and stores
 * a field 1 varint through the setter. SerializedSize caches its result on first call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGTakeOffEquip : PacketDistributed {

    #region Optional Field ItemId
    public const int itemIdFieldNumber = 1;
    private bool hasItemId;
    private long itemId_ = 0L;
    public bool HasItemId {
      get {
        return hasItemId;
      }
    }
    public long ItemId {
      get {
        return itemId_;
      }set {
        SetItemId(value);
      }
    }

    public void SetItemId( long value) {
      hasItemId = true;
      itemId_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      if (HasItemId) {
        // The size is one tag byte plus the varint of ItemId. For example, 1000 gives 1 + 2 = 3
        // bytes, and a negative id gives 11 bytes.
        size += CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The return value is unused; the call fills the size cache.
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGTakeOffEquip _this = (CGTakeOffEquip) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 encoded as a varint.
          case 8: {
            // If the tag appears more than once, the last value read is kept.
            _this.ItemId = input.ReadInt64();
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      return true;
    }
  }
}
