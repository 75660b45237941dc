/*
 * Carries four optional int32 values, a score and a flag count for each of a left and a right side
 * as fields 1 to 4, and converts them to and from the protocol buffers wire format. Each setter
 * marks its field present. SerializedSize sums only the present fields and caches the total,
 * WriteTo emits them in field-number order, and MergeFrom maps tags 8, 16, 24 and 32 back to
 * fields 1 to 4.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCRefreshGangFightScore : PacketDistributed {
    #region Fields
    /// <summary>
    /// Fields 1 and 2 are the two scores, and fields 3 and 4 are the two flag counts; changing any
    /// of these numbers would change the tags MergeFrom expects.
    /// </summary>
    public const int leftGangScoreFieldNumber = 1;
    private bool hasLeftGangScore;
    private int leftGangScore_ = 0;
    public bool HasLeftGangScore {
      get { return hasLeftGangScore; }
    }
    public int LeftGangScore {
      get { return leftGangScore_; }
      set { SetLeftGangScore(value); }
    }
    /// <summary>
    /// Every setter here flips its own presence flag, so each side can be sent on its own: with
    /// only this one set, to 0, the packet is 2 bytes.
    /// </summary>
    public void SetLeftGangScore(int value) {
      hasLeftGangScore = true;
      leftGangScore_ = value;
    }
    
    public const int rightGangScoreFieldNumber = 2;
    private bool hasRightGangScore;
    private int rightGangScore_ = 0;
    public bool HasRightGangScore {
      get { return hasRightGangScore; }
    }
    public int RightGangScore {
      get { return rightGangScore_; }
      set { SetRightGangScore(value); }
    }
    public void SetRightGangScore(int value) {
      hasRightGangScore = true;
      rightGangScore_ = value;
    }
    
    public const int leftFlagCountFieldNumber = 3;
    private bool hasLeftFlagCount;
    private int leftFlagCount_ = 0;
    public bool HasLeftFlagCount {
      get { return hasLeftFlagCount; }
    }
    public int LeftFlagCount {
      get { return leftFlagCount_; }
      set { SetLeftFlagCount(value); }
    }
    public void SetLeftFlagCount(int value) {
      hasLeftFlagCount = true;
      leftFlagCount_ = value;
    }
    
    public const int rightFlagCountFieldNumber = 4;
    private bool hasRightFlagCount;
    private int rightFlagCount_ = 0;
    public bool HasRightFlagCount {
      get { return hasRightFlagCount; }
    }
    public int RightFlagCount {
      get { return rightFlagCount_; }
      set { SetRightFlagCount(value); }
    }
    public void SetRightFlagCount(int value) {
      hasRightFlagCount = true;
      rightFlagCount_ = value;
    }
    #endregion
    #region Methods
    #region Serialize
    /// <summary>
    /// Holds -1 until the first SerializedSize call caches the sum.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      // Example: scores 1000 and 800 take 3 bytes each, and flag counts 2 and 0 take 2 bytes each,
      // 10 bytes in all when all four are present.
      if (HasLeftGangScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, LeftGangScore);
      }
      if (HasRightGangScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RightGangScore);
      }
      if (HasLeftFlagCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LeftFlagCount);
      }
      if (HasRightFlagCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RightFlagCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = this.SerializedSize();
      // Writes in field order 1 to 4 under the same checks as SerializedSize, keeping the output
      // length equal to the cached size.
      if (HasLeftGangScore) {
        output.WriteInt32(1, LeftGangScore);
      }
      if (HasRightGangScore) {
        output.WriteInt32(2, RightGangScore);
      }
      if (HasLeftFlagCount) {
        output.WriteInt32(3, LeftFlagCount);
      }
      if (HasRightFlagCount) {
        output.WriteInt32(4, RightFlagCount);
      }
    }
    #endregion
    #region MergeDeserializations
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCRefreshGangFightScore _this = (GCRefreshGangFightScore)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tags are the field number times 8 for varints, so 8, 16, 24 and 32 select fields 1 to
          // 4; a duplicate tag overwrites the earlier value.
          case 8: {
            _this.LeftGangScore = input.ReadInt32();
            break;
          }
          case 16: {
            _this.RightGangScore = input.ReadInt32();
            break;
          }
          case 24: {
            _this.LeftFlagCount = input.ReadInt32();
            break;
          }
          case 32: {
            _this.RightFlagCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    
    /// <summary>
    /// All four fields are optional, so nothing is checked.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
