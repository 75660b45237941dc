/*
 * Carries a single optional int32 return code under field number 1, with presence tracking, size
 * computation, writing and reading for protobuf wire format. The RetCode setter marks the field
 * present. SerializedSize and WriteTo then include it. MergeFrom assigns it from tag 8 and returns
 * the _base instance at tag 0.
 */
using Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCActiveCodeRet : PacketDistributed {
    #region Nested classes
    #region Metadata
    #endregion
    #endregion

    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    #endregion

    #region Properties
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      // Presence is set even for 0, so SetRetCode(0) is still written as two bytes (tag 8, value
      // 0) instead of being omitted.
      hasRetCode = true;
      retCode_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Returns the cached size, and only the initial -1 triggers a computation.
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, 
                                                PacketDistributed _base) {
      GCActiveCodeRet resultBase = (GCActiveCodeRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return resultBase;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint); if it appears twice, the later value wins.
          case 8: {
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
} // End of Class GCActiveCodeRet
} // End of Namespace
