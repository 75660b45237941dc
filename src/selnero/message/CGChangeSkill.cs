/*
 * Wraps a list of change-skill sub-messages as repeated field 1 and converts it to and from
 * protocol buffer bytes. Each element is written as a tag, a varint length and the element's own
 * bytes, so SerializedSize and WriteTo both depend on each element's SerializedSize. MergeFrom
 * decodes each tag-10 entry into a new element and appends it to the list of the instance it is
 * given, reading until tag 0. IsInitialized holds only if every element does.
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
  public class CGChangeSkill : PacketDistributed {
    #region  Fields &  Properties 

    public const int skillInfoFieldNumber = 1;
    /// <summary>
    /// Only AddSkillInfo appends to this list; readers get a read-only wrapper from skillInfoList.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_ChangeSkillInfo> skillInfo_ = new PopsicleList<global::selnero.message.Msg_ChangeSkillInfo>();
    public scg::IList<global::selnero.message.Msg_ChangeSkillInfo> skillInfoList {
      get { return pbc::Lists.AsReadOnly(skillInfo_); }
    }
    public int skillInfoCount {
      get { return skillInfo_.Count; }
    }
    public global::selnero.message.Msg_ChangeSkillInfo GetSkillInfo(int index) {
      return skillInfo_[index];
    }
    public void AddSkillInfo(global::selnero.message.Msg_ChangeSkillInfo value) {
      skillInfo_.Add(value);
    }
    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Later AddSkillInfo calls do not reset the cached value, so it reflects the list as it
        // was on the first call.
        if (size != -1) return size;

        size = 0;
        foreach (global::selnero.message.Msg_ChangeSkillInfo element in skillInfoList) {
          int msgSize = element.SerializedSize();
          // An element of 3 bytes adds 1 (tag) + 1 (length) + 3 = 5. An empty list gives a total
          // size of 0.
          size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_ChangeSkillInfo element in skillInfoList) {
          output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
    }
    public override  PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
        CGChangeSkill result = (CGChangeSkill)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return result;
            }
            // 10 is field 1 with wire type 2 (1*8+2), the length-delimited form that WriteTo
            // produces.
            case 10: {
              global::selnero.message.Msg_ChangeSkillInfo subMessage = new global::selnero.message.Msg_ChangeSkillInfo();
              input.ReadMessage(subMessage);
              result.AddSkillInfo(subMessage);
              break;
            }
          }
        }
    }
    public override bool IsInitialized() {
        foreach (global::selnero.message.Msg_ChangeSkillInfo element in skillInfoList) {
          if (!element.IsInitialized()) return false;
        }
      return true;
    }

    private int memoizedSerializedSize = -1;

    public CGChangeSkill() {
    }
  }
  #endregion

}
