/*
 * Carries a return code, four independent repeated int32 lists (reward id, flag, time and rank as
 * fields 2 to 5) and a HaveReward value as a PacketDistributed message, and converts it to and
 * from protocol buffer wire format. The scalars carry presence flags set by their setters. The
 * lists are filled through Add methods and exposed read-only. SerializedSize computes and caches
 * the encoded length, WriteTo emits fields 1 to 6 in order with every list element carrying its
 * own tag, and MergeFrom appends or sets values as tags arrive until the input ends. Nothing
 * checks that the four lists have equal lengths.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRetArenaAward : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    /// <summary>
    /// Backing store for field 2. The field-number constant sits with the accessors below, and
    /// AddRewardId is the only way to grow the list.
    /// </summary>
    private pbc::PopsicleList<int> rewardId_ = new pbc::PopsicleList<int>();
    private pbc::PopsicleList<int> rewardFlag_ = new pbc::PopsicleList<int>();
    private pbc::PopsicleList<int> rewardTime_ = new pbc::PopsicleList<int>();
    private pbc::PopsicleList<int> rewardRank_ = new pbc::PopsicleList<int>();
    /// <summary>
    /// Field 6 is a single int with a presence flag, unlike the four repeated fields before it.
    /// </summary>
    public const int haveRewardFieldNumber = 6;
    private bool hasHaveReward;
    private int haveReward_ = 0;
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int rewardIdFieldNumber = 2;
    public scg::IList<int> rewardIdList {
      get { return pbc::Lists.AsReadOnly(rewardId_); }
    }
    public int rewardIdCount {
      get { return rewardId_.Count; }
    }
    public int GetRewardId(int index) {
      return rewardId_[index];
    }
    public void AddRewardId(int value) {
      rewardId_.Add(value);
    }
    
    public const int rewardFlagFieldNumber = 3;
    public scg::IList<int> rewardFlagList {
      get { return pbc::Lists.AsReadOnly(rewardFlag_); }
    }
    public int rewardFlagCount {
      get { return rewardFlag_.Count; }
    }
    public int GetRewardFlag(int index) {
      return rewardFlag_[index];
    }
    public void AddRewardFlag(int value) {
      rewardFlag_.Add(value);
    }
    
    public const int rewardTimeFieldNumber = 4;
    public scg::IList<int> rewardTimeList {
      get { return pbc::Lists.AsReadOnly(rewardTime_); }
    }
    public int rewardTimeCount {
      get { return rewardTime_.Count; }
    }
    public int GetRewardTime(int index) {
      return rewardTime_[index];
    }
    public void AddRewardTime(int value) {
      rewardTime_.Add(value);
    }
    
    public const int rewardRankFieldNumber = 5;
    public scg::IList<int> rewardRankList {
      get { return pbc::Lists.AsReadOnly(rewardRank_); }
    }
    public int rewardRankCount {
      get { return rewardRank_.Count; }
    }
    public int GetRewardRank(int index) {
      return rewardRank_[index];
    }
    public void AddRewardRank(int value) {
      rewardRank_.Add(value);
    }
    
    public bool HasHaveReward {
      get { return hasHaveReward; }
    }
    public int HaveReward {
      get { return haveReward_; }
      set { SetHaveReward(value); }
    }
    public void SetHaveReward(int value) {
      hasHaveReward = true;
      haveReward_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. Add and Set calls do not clear it, so all six fields must be filled
    /// before the first size or write call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Tag byte plus varint, counted only when the code was set: a RetCode of 0 still costs 2
        // bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      {
        int dataSize = 0;
        // Elements are unpacked, so each adds one tag byte plus its varint. For rewardId {1, 2, 3}
        // that is 3 data bytes plus 3 tag bytes, 6 in all. An empty list adds nothing.
        foreach (int element in rewardIdList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rewardId_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in rewardFlagList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rewardFlag_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in rewardTimeList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rewardTime_.Count;
      }
      {
        // The same unpacked sizing applies to field 5. A negative rank takes 10 varint bytes plus
        // its tag byte.
        int dataSize = 0;
        foreach (int element in rewardRankList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rewardRank_.Count;
      }
      if (HasHaveReward) {
        // Counted only when present. A HaveReward of 1 costs 2 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(6, HaveReward);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Writing one tag per element matches the sizing above: the tag byte counted per element
      // there is the tag written here.
      if (rewardId_.Count > 0) {
        foreach (int element in rewardIdList) {
          output.WriteInt32(2, element);
        }
      }
      if (rewardFlag_.Count > 0) {
        foreach (int element in rewardFlagList) {
          output.WriteInt32(3, element);
        }
      }
      if (rewardTime_.Count > 0) {
        foreach (int element in rewardTimeList) {
          output.WriteInt32(4, element);
        }
      }
      if (rewardRank_.Count > 0) {
        foreach (int element in rewardRankList) {
          output.WriteInt32(5, element);
        }
      }
      if (HasHaveReward) {
        output.WriteInt32(6, HaveReward);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetArenaAward _value = (GCRetArenaAward) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _value;
          }
          default: {
            break;
          }
          case 8: {
            _value.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            // Tags 16 to 40 are fields 2 to 5 with varint wire type (field << 3). Each occurrence
            // appends to its own list, so order within a list follows the wire order.
            _value.AddRewardId(input.ReadInt32());
            break;
          }
          case 24: {
            _value.AddRewardFlag(input.ReadInt32());
            break;
          }
          case 32: {
            _value.AddRewardTime(input.ReadInt32());
            break;
          }
          case 40: {
            _value.AddRewardRank(input.ReadInt32());
            break;
          }
          case 48: {
            // Tag 48 is field 6 (6 << 3). A repeated tag overwrites, so the last value wins.
            _value.HaveReward = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    /// <summary>
    /// No field is required or nested, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
