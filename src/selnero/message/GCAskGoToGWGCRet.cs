/*
 * Reply packet with a single optional int, RetCode, as field 1. It is sized and written only when
 * it has been set, and MergeFrom reads it from tag 8 until the stream ends.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGoToGWGCRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Raised by SetRetCode. While it is false, the packet encodes as zero bytes.
    /// </summary>
    private bool hasRetCode;
    public bool HasRetCode {
      get {return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // A size of -1 marks it as not computed; after the first call the stored value is returned.
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCAskGoToGWGCRet mergeTarget = (global::selnero.message.GCAskGoToGWGCRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // The end of input returns the target, with RetCode set only if tag 8 appeared.
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          // Tag 8 is field 1 as a varint. A repeated tag keeps the last value read.
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
