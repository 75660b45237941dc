/*
 * An empty packet: its encoded body has no bytes, and decoding it consumes nothing but the end of
 * input. The size is cached on first use, WriteTo emits nothing, and MergeFrom hands back the
 * instance it was given, unchanged.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskGangTreePointInfo : PacketDistributed {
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
        // A non-negative cached value is returned at once. Here it can only be 0.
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
      // If _base is some other packet type, the cast throws InvalidCastException. Otherwise _base
      // is both the decode target and the return value.
      CGAskGangTreePointInfo _typed = (CGAskGangTreePointInfo)_base;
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
