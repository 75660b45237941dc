/*
 * Reply packet with a single optional int, RetCode, as field 1. The value is encoded only after it
 * has been set, and MergeFrom decodes tag 8 into a supplied instance until the input ends.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskReliveInBossSceneRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Set only through SetRetCode. An unset packet has size 0 and writes nothing.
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
      // The cached size is reused on every later call, so the fields are summed only once.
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
      // Decoding fills _base, and the cast throws InvalidCastException for a different packet
      // type.
      global::selnero.message.GCAskReliveInBossSceneRet mergeTarget = (global::selnero.message.GCAskReliveInBossSceneRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          // Tag 8 is field 1 as a varint. A later occurrence replaces the earlier value.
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
