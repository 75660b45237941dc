/*
 * Carries two optional int32 fields, First (field 1) and RetCode (field 2), for protobuf wire
 * format. Each setter raises its field's presence flag. SerializedSize adds the size of each
 * present field, and WriteTo writes present fields in field-number order. MergeFrom assigns fields
 * from tags 8 and 16 into the _base instance and returns it at tag 0.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCGangFightSumAssistantRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int firstFieldNumber = 1;
    /// <summary>
    /// Presence flags are independent, so either field can be sent without the other.
    /// </summary>
    private bool hasFirst;
    private int first_ = 0;
    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
    private int retCode_ = 0;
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

    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // After the first computation the cached size is reused.
        if (size != -1) return size;

        size = 0;
        // Example: First = 1 and RetCode = 0, both set, give 2 + 2 = 4 bytes, since an explicitly
        // set zero is still counted.
        if (HasFirst) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, First);
        }
        if (HasRetCode) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFirst) {
        output.WriteInt32(1, First);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCGangFightSumAssistantRet resultBase = (GCGangFightSumAssistantRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 and tag 16 is field 2, both with wire type 0 (varint).
          case 8: {
            resultBase.First = input.ReadInt32();
            break;
          }
          case 16: {
            resultBase.RetCode = input.ReadInt32();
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
} // End of Class GCGangFightSumAssistantRet
} // End of Namespace
