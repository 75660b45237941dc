/*
 * Reply packet with two optional ints, RetCode (field 1) and Day (field 2). It sets a has-flag on
 * assignment, caches its computed size, writes only flagged fields and decodes varint tags into a
 * supplied instance.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskFirstChargeRewardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int dayFieldNumber = 2;
    /// <summary>
    /// Set only through SetDay. It controls whether Day is counted and written.
    /// </summary>
    private bool hasDay;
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

    public bool HasDay {
      get {return hasDay; }
    }
    public int Day {
      get { return day_; }
      set { SetDay(value); }
    }
    public void SetDay(int value) {
      hasDay = true;
      day_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      // A cached size is returned on every call after the first, with no recomputation.
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasDay) {
        // A tag byte plus the varint. Day 7 adds 2 bytes and Day 200 adds 3.
        size += pb::CodedOutputStream.ComputeInt32Size(2, Day);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasDay) {
        output.WriteInt32(2, Day);
      }
    }

    private int retCode_ = 0;
    private int day_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The fields are filled into _base, and the same object is returned.
      global::selnero.message.GCAskFirstChargeRewardRet mergeTarget = (global::selnero.message.GCAskFirstChargeRewardRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
          // Tag 16 is field 2 as a varint, read into Day through its setter.
          case 16: {
            mergeTarget.Day = input.ReadInt32();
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
