/*
 * Carries two repeated int lists, reward ids (field 1) and reward counts (field 2), and encodes
 * them unpacked, writing every element as its own tag followed by a varint. MergeFrom appends one
 * element per tag, and SerializedSize caches the byte count it computes. The two lists are filled
 * independently, so nothing here keeps their counts equal.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {   
  [global::System.Serializable]
  public class Msg_GMARewardInfo: PacketDistributed {
    
    #region Field Numbers
    public const int rewardIdFieldNumber = 1;
    private PopsicleList<int> rewardId_ = new PopsicleList<int>();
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
    
    public const int rewardCountFieldNumber = 2;
    private PopsicleList<int> rewardCount_ = new PopsicleList<int>();
    public scg::IList<int> rewardCountList {
      get { return pbc::Lists.AsReadOnly(rewardCount_); }
    }
    public int rewardCountCount {
      get { return rewardCount_.Count; }
    }
    public int GetRewardCount(int index) {
      return rewardCount_[index];
    }
    public void AddRewardCount(int value) {
      rewardCount_.Add(value);
    }
    
    #endregion
    
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          foreach (int element in rewardIdList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Adds one tag byte per element, since tags 8 and 16 each fit in one varint byte. For
          // example, ids [5, 300] take 1 + 2 data bytes plus 2 tag bytes, 5 in all. A negative id
          // takes 10 data bytes, because int32 varints are sign-extended.
          size += rewardId_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in rewardCountList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += rewardCount_.Count;
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    /// <summary>
    /// Writes the same unpacked form that MergeFrom reads, with tags 8 and 16, so a round trip
    /// keeps each list's order.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (rewardId_.Count > 0) {
        foreach (int element in rewardIdList) {
          output.WriteInt32(1, element);
        }
      }
      if (rewardCount_.Count > 0) {
        foreach (int element in rewardCountList) {
          output.WriteInt32(2, element);
        }
      }    
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_GMARewardInfo base_ =(Msg_GMARewardInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case    0: {            
            return base_;
          }
		  // Each tag 8 appends one id and each tag 16 one count, so repeated values and duplicates
		  // are kept in arrival order.
		  case 8: {
          base_.AddRewardId(input.ReadInt32());
          break;
        }
        case 16: {
          base_.AddRewardCount(input.ReadInt32());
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
