/*
 * Holds two lists of int32 values, fields 1 and 2, and encodes them as unpacked repeated protobuf
 * fields, with one tag per element. The lists grow only through the Add methods or MergeFrom, and
 * readers get read-only views. SerializedSize caches the total, WriteTo writes every element of
 * list 1 and then list 2, and MergeFrom appends each decoded value.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_PlayerSkillInfo : PacketDistributed {
    private pb::Collections.PopsicleList<int> skillList_ = new pb::Collections.PopsicleList<int>();
    public const int skillListFieldNumber = 1;
    public scg::IList<int> skillListList {
      // Read-only wrapper over the backing list, so callers cannot add or remove elements through
      // it; the index for GetSkillList must lie between 0 and skillListCount - 1.
      get { return pbc::Lists.AsReadOnly(skillList_); }
    }
    public int skillListCount {
      get { return skillList_.Count; }
    }
    public int GetSkillList(int index) {
      return skillList_[index];
    }
    public void AddSkillList(int value) {
      skillList_.Add(value);
    }

    private pb::Collections.PopsicleList<int> equipSkillList_ = new pb::Collections.PopsicleList<int>();
    public const int equipSkillListFieldNumber = 2;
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


    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (int element in skillListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since tags 8 and 16 fit in a single byte. For example,
        // [5, 300] gives data of 1 + 2 = 3 bytes plus 2 tag bytes, 5 in total; an empty list adds
        // 0.
        size += 1 * skillList_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in equipSkillListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * equipSkillList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (skillList_.Count > 0) {
        foreach (int element in skillListList) {
          output.WriteInt32(1, element);
        }
      }
      if (equipSkillList_.Count > 0) {
        foreach (int element in equipSkillListList) {
          output.WriteInt32(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_PlayerSkillInfo _item_this = (Msg_PlayerSkillInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _item_this;
          }
          case 8: {
            // Appends rather than replaces, so merging into a filled instance keeps its old
            // elements, and repeated values are kept in order.
            _item_this.AddSkillList(input.ReadInt32());
            break;
          }
          case 16: {
            _item_this.AddEquipSkillList(input.ReadInt32());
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
