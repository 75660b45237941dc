/*
 * Reply packet with two optional ints, RetCode (field 1) and SoulBaseId (field 2). Setters raise a
 * has-flag, serialization emits only flagged fields, and MergeFrom reads tagged varints into a
 * given instance until the input ends.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAddFirstSoulRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Raised only by SetRetCode. Unset fields are omitted from the output, even though their
    /// backing value is 0.
    /// </summary>
    private bool hasRetCode;
    public const int soulBaseIdFieldNumber = 2;
    private bool hasSoulBaseId;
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

    public bool HasSoulBaseId {
      get {return hasSoulBaseId; }
    }
    public int SoulBaseId {
      get { return soulBaseId_; }
      set { SetSoulBaseId(value); }
    }
    public void SetSoulBaseId(int value) {
      hasSoulBaseId = true;
      soulBaseId_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // A stored size other than -1 is returned as is, so the fields are summed only once.
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSoulBaseId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SoulBaseId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSoulBaseId) {
        output.WriteInt32(2, SoulBaseId);
      }
    }

    private int retCode_ = 0;
    private int soulBaseId_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // Decoding writes into _base. Passing a different packet type makes this cast throw
      // InvalidCastException.
      global::selnero.message.GCAddFirstSoulRet mergeTarget = (global::selnero.message.GCAddFirstSoulRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          // Tag 8 reads RetCode from field 1 and tag 16 reads SoulBaseId from field 2, both as
          // varints.
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            mergeTarget.SoulBaseId = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// With no required fields and no sub-messages, this check has nothing to fail and returns
    /// true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
