/*
 * Holds one record of five numbered fields, four optional 32-bit integers and a repeated integer
 * list, and converts it to and from the protocol buffer wire format through the PacketDistributed
 * overrides. Setters record presence in a has-flag. SerializedSize and WriteTo handle only the
 * flagged scalars plus every list element. MergeFrom reads tags until the end of input and sends
 * each value back through those same setters, so decoded fields are flagged too.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages

  [global::System.Serializable]
  public class Msg_FabaoInfo : PacketDistributed {
    #region Fields
    public const int fabaoIdFieldNumber = 1;
    private bool hasFabaoId;
    /// <summary>
    /// Each scalar pairs a value with a has-flag. The value defaults to 0 and is left out of the
    /// output until a setter runs, so an explicitly set 0 is still emitted.
    /// </summary>
    private int fabaoId_ = 0;

    public const int showIdFieldNumber = 2;
    private bool hasShowId;
    private int showId_ = 0;

    public const int curExpFieldNumber = 3;
    private bool hasCurExp;
    private int curExp_ = 0;

    public const int luckyValueFieldNumber = 4;
    private bool hasLuckyValue;
    private int luckyValue_ = 0;

    public const int skillListFieldNumber = 5;

    /// <summary>
    /// A value of -1 means the size has not been computed yet. SerializedSize stores its first
    /// result here and returns it on later calls without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }

    public bool HasShowId {
      get { return hasShowId; }
    }
    public int ShowId {
      get { return showId_; }
      set { SetShowId(value); }
    }
    public void SetShowId(int value) {
      hasShowId = true;
      showId_ = value;
    }

    public bool HasCurExp {
      get { return hasCurExp; }
    }
    public int CurExp {
      get { return curExp_; }
      set { SetCurExp(value); }
    }
    public void SetCurExp(int value) {
      hasCurExp = true;
      curExp_ = value;
    }

    public bool HasLuckyValue {
      get { return hasLuckyValue; }
    }
    public int LuckyValue {
      get { return luckyValue_; }
      set { SetLuckyValue(value); }
    }
    public void SetLuckyValue(int value) {
      hasLuckyValue = true;
      luckyValue_ = value;
    }

    private pbc::PopsicleList<int> skillList_ = new pbc::PopsicleList<int>();
    public scg::IList<int> skillListList {
    // Returns a read-only view, so callers can only grow the list through AddSkillList.
    get { return pbc::Lists.AsReadOnly(skillList_); }
    }
    public int skillListCount {
      get { return skillList_.Count; }
    }
    public int GetSkillList(int index) {
      return skillList_[index];
    }
    /// <summary>
    /// Appends without any duplicate check. MergeFrom calls this once per field-5 entry, so merging
    /// the same input twice into one instance doubles the list.
    /// </summary>
    public void AddSkillList(int value) {
      skillList_.Add(value);
    }

    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasFabaoId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, FabaoId);
        }
        if (HasShowId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, ShowId);
        }
        if (HasCurExp) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, CurExp);
        }
        if (HasLuckyValue) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, LuckyValue);
        }
        {
          // Each element carries its own one-byte tag (5 << 3 = 40), so the block adds one byte
          // per element on top of the varint data. For example, [3, 200] gives 1 + 2 data bytes
          // plus 2 tag bytes, 5 in total.
          int dataSize = 0;
          foreach (int element in skillListList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * skillList_.Count;
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFabaoId) {
        output.WriteInt32(1, FabaoId);
      }
      if (HasShowId) {
        output.WriteInt32(2, ShowId);
      }
      if (HasCurExp) {
        output.WriteInt32(3, CurExp);
      }
      if (HasLuckyValue) {
        output.WriteInt32(4, LuckyValue);
      }
      // Elements are written one by one, each with tag 5 rather than as a packed block, which
      // matches the per-element tag count in SerializedSize.
      if (skillList_.Count > 0) {
        foreach (int element in skillListList) {
          output.WriteInt32(5, element);
        }
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Fills the passed object, not necessarily this one. A _base of another message type throws
      // InvalidCastException.
      Msg_FabaoInfo _this = (Msg_FabaoInfo)_base;
      while (true) {
        // A tag is the field number shifted left three bits plus the wire type, so 8, 16, 24, 32
        // and 40 are fields 1 to 5 as varints. ReadTag yields 0 at end of input, which ends the
        // loop.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.FabaoId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.ShowId = input.ReadInt32();
            break;
          }
          case 24: {
            _this.CurExp = input.ReadInt32();
            break;
          }
          case 32: {
            _this.LuckyValue = input.ReadInt32();
            break;
          }
          case 40: {
            _this.AddSkillList(input.ReadInt32());
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// No field is required, so any instance counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
