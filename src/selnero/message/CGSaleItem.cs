/*
 * Carries one optional int64 item id as field 1. The id is sized and written only after it has
 * been set. MergeFrom reads tags until the end-of-input tag 0 and stores field 1 through the
 * setter. The size is cached on first use and never reset.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGSaleItem : PacketDistributed {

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
        // The size is one tag byte plus the value varint. For example, ItemId 5 gives 1 + 1 = 2
        // bytes, and a negative id gives 1 + 10 = 11 bytes.
        size += CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The call only fills the size cache; its result is not used.
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGSaleItem _this = (CGSaleItem) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with varint wire type (1 << 3 | 0).
          case 8: {
            // The setter raises HasItemId, so a parsed id is written again on output.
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
