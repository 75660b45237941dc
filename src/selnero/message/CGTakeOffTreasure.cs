/*
 * Carries one optional int64 treasure GUID as field 1 and converts it to and from wire bytes. The
 * GUID is written only when HasTreasureGuid is true, which happens only after it has been set.
 * MergeFrom reads tags until it gets 0 at end of input. The size is cached after the first
 * SerializedSize call and never recomputed.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGTakeOffTreasure : PacketDistributed {

    #region Optional Field TreasureGuid
    public const int treasureGuidFieldNumber = 1;
    private bool hasTreasureGuid;
    private long treasureGuid_ = 0L;
    public bool HasTreasureGuid {
      get {
        return hasTreasureGuid;
      }
    }
    public long TreasureGuid {
      get {
        return treasureGuid_;
      }set {
        SetTreasureGuid(value);
      }
    }

    public void SetTreasureGuid( long value) {
      hasTreasureGuid = true;
      treasureGuid_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      if (HasTreasureGuid) {
        // The size is one tag byte plus the varint. For example, GUID 1 gives 2 bytes, and a
        // negative GUID gives 11 bytes.
        size += CodedOutputStream.ComputeInt64Size(1, TreasureGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The call fills the cache; the local is not read.
      int size = SerializedSize();
      if (HasTreasureGuid) {
        output.WriteInt64(1, TreasureGuid);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGTakeOffTreasure _this = (CGTakeOffTreasure) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with varint wire type.
          case 8: {
            // Storing through the property raises the has-flag, so the GUID is included when the
            // message is written again.
            _this.TreasureGuid = input.ReadInt64();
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
