/*
 * Carries one optional int64, ItemGuid, as field 1. SetItemGuid stores the value and raises the
 * flag that both SerializedSize and WriteTo check, so the field is sent only after it has been
 * assigned. MergeFrom reads varint tag 8 as an int64 into the passed instance. Assign ItemGuid
 * before the first size call, since that size is cached.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskTrainGangTree : PacketDistributed {
    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int itemGuidFieldNumber = 1;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasItemGuid;

    public bool HasItemGuid {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasItemGuid; }
    }
    
    public long ItemGuid {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }

    private long itemGuid_ = 0L;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasItemGuid) {
          // Example: ItemGuid = 1 costs 2 bytes. A large positive value near long.MaxValue needs a
          // 9-byte varint, giving 10. Any negative value takes 10 bytes, giving 11.
          size += pb::CodedOutputStream.ComputeInt64Size(1, ItemGuid);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasItemGuid) {
        // Written with the same int64 varint encoding that ComputeInt64Size measured, so the
        // cached size matches the bytes written.
        output.WriteInt64(1, ItemGuid);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskTrainGangTree _typed = (CGAskTrainGangTree)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // Uses ReadInt64 to match the 64-bit width on the write side.
              _typed.ItemGuid = input.ReadInt64();
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
