/*
 * Carries a stand type, a rank and a like count as a PacketDistributed message and converts it to
 * and from protocol buffer wire format. Each field has a presence flag set by its setter.
 * SerializedSize caches the summed size of present fields, WriteTo emits them in order 1 to 3, and
 * MergeFrom sets them on a supplied instance as their varint tags arrive until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCStandLikeRet : PacketDistributed {
    #region Fields
    public const int standTypeFieldNumber = 1;
    /// <summary>
    /// Set only by SetStandType or the StandType setter. It decides whether field 1 appears in the
    /// output, so a stand type of 0 that was set is still written.
    /// </summary>
    private bool hasStandType;
    private int standType_ = 0;
    public const int rankFieldNumber = 2;
    private bool hasRank;
    private int rank_ = 0;
    public const int likeCountFieldNumber = 3;
    private bool hasLikeCount;
    private int likeCount_ = 0;
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
    public bool HasStandType {
      get { return hasStandType; }
    }
    public int StandType {
      get { return standType_; }
      set { SetStandType(value); }
    }
    public void SetStandType(int value) {
      hasStandType = true;
      standType_ = value;
    }
    
    public bool HasRank {
      get { return hasRank; }
    }
    public int Rank {
      get { return rank_; }
      set { SetRank(value); }
    }
    public void SetRank(int value) {
      hasRank = true;
      rank_ = value;
    }
    
    public bool HasLikeCount {
      get { return hasLikeCount; }
    }
    public int LikeCount {
      get { return likeCount_; }
      set { SetLikeCount(value); }
    }
    public void SetLikeCount(int value) {
      hasLikeCount = true;
      likeCount_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. The setters do not reset this cache, so set every field before the
    /// first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasStandType) {
        // Each present field costs one tag byte plus its varint. StandType 1, Rank 10 and
        // LikeCount 1000 give 2 + 2 + 3 = 7 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, StandType);
      }
      if (HasRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Rank);
      }
      if (HasLikeCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LikeCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasStandType) {
        output.WriteInt32(1, StandType);
      }
      if (HasRank) {
        output.WriteInt32(2, Rank);
      }
      if (HasLikeCount) {
        output.WriteInt32(3, LikeCount);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCStandLikeRet _value = (GCStandLikeRet) _base;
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
            // Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type (field << 3). The
            // setters also mark each field present.
            _value.StandType = input.ReadInt32();
            break;
          }
          case 16: {
            _value.Rank = input.ReadInt32();
            break;
          }
          case 24: {
            _value.LikeCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    /// <summary>
    /// No field is required or nested, so this always passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
