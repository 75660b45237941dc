/*
 * Reply packet with optional RetCode, Stage and TimeAccumulate ints (fields 1, 2 and 4) and a
 * repeated int list, collectStateList, as field 3. The scalars are emitted only when their
 * has-flags are set. Each list element is written with its own tag. The size and write methods
 * follow field order 1 to 4, and MergeFrom appends one list element for each tag 24 while it
 * overwrites the scalars.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskRewardNowRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int stageFieldNumber = 2;
    private bool hasStage;
    public const int collectStateListFieldNumber = 3;
    /// <summary>
    /// Starts empty and is only appended to, through AddCollectStateList. An empty list adds no
    /// bytes.
    /// </summary>
    private pbc::PopsicleList<int> collectStateList_ = new pbc::PopsicleList<int>();
    public const int timeAccumulateFieldNumber = 4;
    private bool hasTimeAccumulate;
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

    public bool HasStage {
      get {return hasStage; }
    }
    public int Stage {
      get { return stage_; }
      set { SetStage(value); }
    }
    public void SetStage(int value) {
      hasStage = true;
      stage_ = value;
    }

    public scg::IList<int> collectStateListList {
      // A read-only wrapper over the live list. Adding goes through AddCollectStateList.
      get { return pbc::Lists.AsReadOnly(collectStateList_); }
    }
    public int collectStateListCount {
      get { return collectStateList_.Count; }
    }
    public int GetCollectStateList(int index) {
      return collectStateList_[index];
    }
    public void AddCollectStateList(int value) {
      collectStateList_.Add(value);
    }

    public bool HasTimeAccumulate {
      get {return hasTimeAccumulate; }
    }
    public int TimeAccumulate {
      get { return timeAccumulate_; }
      set { SetTimeAccumulate(value); }
    }
    public void SetTimeAccumulate(int value) {
      hasTimeAccumulate = true;
      timeAccumulate_ = value;
    }

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasStage) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Stage);
      }
      {
        int dataSize = 0;
        // This counts value bytes only. For the values 1, 0 and 128, that is 1 + 1 + 2 = 4.
        foreach (int element in collectStateListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte for each element of field 3, so the example totals 4 + 3 = 7 bytes.
        size += 1 * collectStateList_.Count;
      }
      // Field 4 is counted after the list, matching the order in which WriteTo emits it.
      if (HasTimeAccumulate) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, TimeAccumulate);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasStage) {
        output.WriteInt32(2, Stage);
      }
      // Each element is written unpacked, with tag 24 followed by its varint, as counted in
      // SerializedSize.
      if (collectStateList_.Count > 0) {
        foreach (int element in collectStateListList) 
        {
          output.WriteInt32(3, element);
        }
      }
      if (HasTimeAccumulate) {
        output.WriteInt32(4, TimeAccumulate);
      }
    }

    private int retCode_ = 0;
    private int stage_ = 0;
    private int timeAccumulate_ = 0;
    private int memoizedSerializedSize = -1;
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCAskRewardNowRet mergeTarget = (global::selnero.message.GCAskRewardNowRet)_base;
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
          case 16: {
            mergeTarget.Stage = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 as a varint. Each occurrence appends, which keeps the stream order.
          case 24: {
            mergeTarget.AddCollectStateList(input.ReadInt32());
            break;
          }
          // Tag 32 is field 4 as a varint, stored in TimeAccumulate through its setter.
          case 32: {
            mergeTarget.TimeAccumulate = input.ReadInt32();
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
