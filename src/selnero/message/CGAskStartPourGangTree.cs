/*
 * Sends one optional int32, Status, as field 1. The setter records the value and raises HasStatus,
 * and that flag alone decides whether SerializedSize counts the field and WriteTo emits it.
 * MergeFrom reads varint tag 8 into the instance it receives, through the same setter, until the
 * end-of-input tag 0. The size is computed once and cached.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskStartPourGangTree : PacketDistributed {
    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int statusFieldNumber = 1;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasStatus;

    public bool HasStatus {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasStatus; }
    }
    
    public int Status {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return status_; }
      set { SetStatus(value); }
    }
    
    public void SetStatus(int value) {
      // The flag is never lowered in this class, so an assigned Status, even 0, is always encoded
      // afterwards.
      hasStatus = true;
      status_ = value;
    }

    private int status_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasStatus) {
          // Example: Status = 1 costs 2 bytes. Status = -1 is sign-extended and costs 1 + 10 = 11.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Status);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      if (HasStatus) {
        output.WriteInt32(1, Status);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskStartPourGangTree _typed = (CGAskStartPourGangTree)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          case 8: {
              // The last tag 8 read wins.
              _typed.Status = input.ReadInt32();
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
