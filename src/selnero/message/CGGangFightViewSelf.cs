/*
 * Message without fields, so SerializedSize is always 0 and WriteTo writes nothing. MergeFrom
 * consumes tags until the stream reports 0, then returns the _base instance it was given, cast to
 * this class.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class CGGangFightViewSelf : PacketDistributed {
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
        // The computed 0 is stored so the -1 sentinel test short-circuits on later calls.
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      CGGangFightViewSelf resultBase = (CGGangFightViewSelf)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 signals the end of the input and is the only way out of the read loop.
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
} // End of Class CGGangFightViewSelf
} // End of Namespace
