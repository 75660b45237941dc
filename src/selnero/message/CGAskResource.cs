/*
 * A packet whose body is always empty. SerializedSize caches 0 on its first call, WriteTo adds no
 * bytes, and MergeFrom loops over tags only until ReadTag reports end of input with 0, then
 * returns the instance it was passed.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskResource : PacketDistributed {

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
        // The -1 sentinel is replaced by 0 after the first call, so later calls return from here.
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
      // Throws InvalidCastException if _base is not this packet type.
      CGAskResource _typed = (CGAskResource)_base;
      while (true) {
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
