/*
 * Holds a reply packet with three optional int fields, RetCode, FabaoSkillId and Index, and
 * converts it to and from the protocol buffers wire format. Each setter stores the value and
 * raises a has-flag. SerializedSize and WriteTo emit only the fields whose flag is set. MergeFrom
 * fills a passed-in instance from a CodedInputStream until the input ends.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCActiveOrLevelUpFabaoSkillRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Only SetRetCode sets this flag. A RetCode explicitly set to 0 is still written, while one
    /// never set is left out even though retCode_ also holds 0.
    /// </summary>
    private bool hasRetCode;
    public const int fabaoSkillIdFieldNumber = 2;
    private bool hasFabaoSkillId;
    public const int indexFieldNumber = 3;
    private bool hasIndex;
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

    public bool HasFabaoSkillId {
      get {return hasFabaoSkillId; }
    }
    public int FabaoSkillId {
      get { return fabaoSkillId_; }
      set { SetFabaoSkillId(value); }
    }
    public void SetFabaoSkillId(int value) {
      hasFabaoSkillId = true;
      fabaoSkillId_ = value;
    }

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

    public override int SerializedSize() {
      // A value of -1 means the size has not been computed yet. Once a size is stored, every later
      // call returns it without reading the fields again.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        // Each field costs a tag byte plus its varint value. RetCode 5 costs 1 + 1 = 2 bytes and
        // RetCode 300 costs 1 + 2 = 3 bytes. A negative value takes 10 bytes for the value alone.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasFabaoSkillId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, FabaoSkillId);
      }
      if (HasIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Index);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasFabaoSkillId) {
        output.WriteInt32(2, FabaoSkillId);
      }
      if (HasIndex) {
        output.WriteInt32(3, Index);
      }
    }

    private int retCode_ = 0;
    private int fabaoSkillId_ = 0;
    private int index_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // Values are read into _base, not into this. The cast throws InvalidCastException if _base
      // is a different packet type.
      global::selnero.message.GCActiveOrLevelUpFabaoSkillRet mergeTarget = (global::selnero.message.GCActiveOrLevelUpFabaoSkillRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag returns 0 at the end of input, which ends the loop and returns the filled
          // target.
          case 0: {
            return mergeTarget;
          }
          default: {
            continue;
          }
          // A tag is the field number shifted left 3 bits, combined with the wire type (0 for
          // varint). So 8 is field 1, 16 is field 2 and 24 is field 3.
          case 8: {
            mergeTarget.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            mergeTarget.FabaoSkillId = input.ReadInt32();
            break;
          }
          case 24: {
            mergeTarget.Index = input.ReadInt32();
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
