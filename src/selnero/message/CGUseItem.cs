/*
 * Carries an optional int64 item id (field 1) and an optional int32 count (field 2).
 * SerializedSize and WriteTo each visit the fields in number order and skip any field whose
 * has-flag is clear. MergeFrom reads tags until 0 at end of input and sets fields through their
 * setters. The cached size is never reset, so both fields must be set before the first size or
 * write call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGUseItem : PacketDistributed {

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

    #region Optional Field Count
    public const int countFieldNumber = 2;
    private bool hasCount;
    private int count_ = 0;
    public bool HasCount {
      get {
        return hasCount;
      }
    }
    public int Count {
      get {
        return count_;
      }set {
        SetCount(value);
      }
    }

    public void SetCount( int value) {
      hasCount = true;
      count_ = value;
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
        size += CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasCount) {
        // An int32 count is sign-extended on the wire. Count 3 takes 1 + 1 = 2 bytes, but Count -1
        // takes 1 + 10 = 11 bytes.
        size += CodedOutputStream.ComputeInt32Size(2, Count);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The call fills the size cache before writing, and its value is unused.
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasCount) {
        output.WriteInt32(2, Count);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGUseItem _this = (CGUseItem) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tags 8 and 16 are fields 1 and 2, both varint-encoded.
          case 8: {
            _this.ItemId = input.ReadInt64();
            break;
          }
          case 16: {
            // A repeated tag overwrites the earlier count.
            _this.Count = input.ReadInt32();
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
