/*
 * Wraps one optional int32, Id, as field 1. SetId records the value and raises HasId, and both the
 * cached SerializedSize and WriteTo check that flag, so an unassigned Id adds no bytes. MergeFrom
 * reads varint tag 8 into Id on the instance passed to it and returns at the zero end tag.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGBuyBagItems : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int idFieldNumber = 1;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasId;

    public bool HasId {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasId; }
    }
    
    public int Id {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return id_; }
      set { SetId(value); }
    }
    
    public void SetId(int value) {
      // The flag is never lowered again in this class, so Id = 0 set here is still written.
      hasId = true;
      id_ = value;
    }

    private int id_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasId) {
          // Example: Id = 50 gives 2 bytes, Id = 128 gives 3, and unset gives 0.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Id);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasId) {
        output.WriteInt32(1, Id);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBuyBagItems _typed = (CGBuyBagItems)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // If tag 8 appears twice, the last value read is kept.
              _typed.Id = input.ReadInt32();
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
