/*
 * Message with no fields, so its serialized size is 0 and WriteTo emits no bytes. MergeFrom only
 * reads tags until the input returns 0, then hands back the instance passed as _base unchanged.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class CGActivityValidAsk : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    #endregion

    #region Properties
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        // Zero is cached like any other size, so the -1 check returns early on every later call.
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      CGActivityValidAsk resultBase = (CGActivityValidAsk)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag yields 0 at the end of the input, and this case is the only exit from the
          // loop.
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
        }
      }
    }
    #region MessageLite methods
    public override bool IsInitialized() {
        return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
} // End of Class CGActivityValidAsk
} // End of Namespace
