/*
 * A packet with no fields of its own: it serializes to zero bytes, and decoding it only reads tags
 * until the input is used up. SerializedSize works out the size once and caches it, WriteTo writes
 * nothing, and MergeFrom fills the instance passed to it rather than this one.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskGangTreeFruit : PacketDistributed {
    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    #endregion

    #region Fields

    #endregion

    #region Properties

    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // -1 means "not computed yet". Because the body is always empty, the cached value is 0
        // after the first call.
        if (size != -1) return size;
   
        size = 0;

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskGangTreeFruit _typed = (CGAskGangTreeFruit)_base;
      while (true) {
        // ReadTag returns 0 at the end of input. That case is the loop's only return path.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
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
