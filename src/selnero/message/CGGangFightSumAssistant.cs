/*
 * Carries one optional int32, First, under field number 1, and converts it to and from protobuf
 * wire format. SetFirst or the First setter marks the field present. Only then does SerializedSize
 * count it and WriteTo emit it. MergeFrom fills the instance passed as _base and returns it when
 * the input yields tag 0.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class CGGangFightSumAssistant : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int firstFieldNumber = 1;
    /// <summary>
    /// Presence flag raised by SetFirst, and nothing in this class lowers it again.
    /// </summary>
    private bool hasFirst;
    private int first_ = 0;
    #endregion

    #region Properties
    public bool HasFirst {
      get { return hasFirst; }
    }
    public int First {
      get { return first_; }
      set { SetFirst(value); }
    }
    public void SetFirst(int value) {
      hasFirst = true;
      first_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasFirst) {
          // An int32 costs one tag byte plus its varint, e.g. First = 5 gives 2 bytes and 300
          // gives 3, while a negative value gives 11 because it is sign-extended to ten varint
          // bytes.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, First);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFirst) {
        output.WriteInt32(1, First);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      CGGangFightSumAssistant resultBase = (CGGangFightSumAssistant)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint).
          case 8: {
            resultBase.First = input.ReadInt32();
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
} // End of Class CGGangFightSumAssistant
} // End of Namespace
