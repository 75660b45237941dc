/*
 * A request packet with an empty body: it encodes to zero bytes, and decoding it stops at the
 * first zero tag. The only state is the cached size, which starts at -1 and becomes 0 on the first
 * SerializedSize call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskPrayGangTree : PacketDistributed {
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
        if (size != -1) return size;
   
        size = 0;

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // Nothing follows the size call, so the output stream receives no bytes from this packet.
      int size = this.SerializedSize();
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast fails for any other packet type. Since no field is read, _base comes back as it
      // was.
      CGAskPrayGangTree _typed = (CGAskPrayGangTree)_base;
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
