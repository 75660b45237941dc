/*
 * Holds a result code, a list of int32 values in field 2 and a state value, and converts them to
 * and from protocol buffer bytes. The list is written unpacked, one tag per element, so
 * SerializedSize adds one tag byte per element on top of each value's varint length. MergeFrom
 * appends each tag-16 value it reads. The size is cached after its first computation, and
 * MergeFrom works on the instance passed in until tag 0.
 */
using Google.ProtocolBuffers.Collections;
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message{
  #region Messages

  [global::System.Serializable]
  public class GCChangeSkillRet : PacketDistributed {
    #region  Fields &  Properties 

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public const int equipSkillListFieldNumber = 2;
    /// <summary>
    /// Elements are only appended. Duplicates are kept, and merging into an instance that already
    /// has values extends the list.
    /// </summary>
    private PopsicleList<int> equipSkillList_ = new PopsicleList<int>();
    public scg::IList<int> equipSkillListList {
      get { return pbc::Lists.AsReadOnly(equipSkillList_); }
    }
    public int equipSkillListCount {
      get { return equipSkillList_.Count; }
    }
    public int GetEquipSkillList(int index) {
      return equipSkillList_[index];
    }
    public void AddEquipSkillList(int value) {
      equipSkillList_.Add(value);
    }
    public const int stateFieldNumber = 3;
    private bool hasState;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set {
        SetState(value);
      }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasRetCode) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        {
          // Elements 5 and 200 give 1 + 2 = 3 data bytes plus 2 tag bytes, 5 in all. An empty list
          // adds 0.
          int dataSize = 0;
          foreach (int element in equipSkillListList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Field 2's tag fits in one byte, so each element adds exactly 1, matching WriteTo's
          // separate tag per element.
          size += 1 * equipSkillList_.Count;
        }
        if (HasState) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, State);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // With an empty list nothing is written for field 2, which agrees with the 0 bytes the size
      // calculation counts for it.
      if (equipSkillList_.Count > 0) {
        foreach (int element in equipSkillListList) {
          output.WriteInt32(2, element);
        }
      }
      if (HasState) {
        output.WriteInt32(3, State);
      }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        GCChangeSkillRet result = (GCChangeSkillRet)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            case 8: {
              result.RetCode = input.ReadInt32();
              break;
            }
            case 16: {
              // Each tag-16 value is appended in input order rather than replacing the list.
              result.AddEquipSkillList(input.ReadInt32());
              break;
            }
            case 24: {
              result.State = input.ReadInt32();
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
      return true;
    }

    private int retCode_ = 0;
    private int state_ = 0;
    private int memoizedSerializedSize = -1;

    public GCChangeSkillRet() {
    }
  }
  #endregion

}
