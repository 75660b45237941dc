/*
 * Reply packet with two optional ints, Index as field 1 and RetCode as field 2. It uses the same
 * flow of has-flags, cached size, conditional writes and tag-driven merge as the other reply
 * packets here. Its field numbers are the reverse of GCActiveOrLevelUpFabaoSkillRet, so each
 * number must stay paired with its own name in the size, write and merge code.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCActiveRideRet : PacketDistributed {
    public const int indexFieldNumber = 1;
    /// <summary>
    /// Set only through SetIndex. It decides whether Index is sized and written at all, whatever
    /// its value.
    /// </summary>
    private bool hasIndex;
    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
    public bool HasIndex {
      get {return hasIndex; }
    }
    public int Index {
      get { return index_; }
      set { SetIndex(value); }
    }
    public void SetIndex(int value) {
      hasIndex = true;
      index_ = value;
    }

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
      // The size is cached after the first computation and reused on every later call.
      if (size != -1) return size;

      size = 0;
      if (HasIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Index);
      }
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasIndex) {
        output.WriteInt32(1, Index);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
    }

    private int index_ = 0;
    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCActiveRideRet mergeTarget = (global::selnero.message.GCActiveRideRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // A tag of 0 means the stream is exhausted, and the filled target is returned.
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          // Tag 8 is field 1 (Index) and tag 16 is field 2 (RetCode). Exchanging these cases would
          // swap the two values on decode.
          case 8: {
            mergeTarget.Index = input.ReadInt32();
            break;
          }
          case 16: {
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
