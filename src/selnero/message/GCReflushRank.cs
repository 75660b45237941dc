/*
 * Carries a return code, a current rank and a rank type as a PacketDistributed message and
 * converts it to and from protocol buffer wire format. Each field has a presence flag that its
 * setter sets. SerializedSize sums and caches the sizes of present fields only, WriteTo emits them
 * in field order 1 to 3, and MergeFrom sets them on a supplied instance as their varint tags
 * arrive until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCReflushRank : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Set only through SetRetCode or the RetCode setter. It decides whether field 1 is sized and
    /// written at all.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int curRankFieldNumber = 2;
    private bool hasCurRank;
    private int curRank_ = 0;
    public const int rankTypeFieldNumber = 3;
    private bool hasRankType;
    private int rankType_ = 0;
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
    
    public bool HasCurRank {
      get { return hasCurRank; }
    }
    public int CurRank {
      get { return curRank_; }
      set { SetCurRank(value); }
    }
    public void SetCurRank(int value) {
      hasCurRank = true;
      curRank_ = value;
    }
    
    public bool HasRankType {
      get { return hasRankType; }
    }
    public int RankType {
      get { return rankType_; }
      set { SetRankType(value); }
    }
    public void SetRankType(int value) {
      hasRankType = true;
      rankType_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. Setters leave the cache alone, so all fields must be set before the
    /// first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Each present field costs one tag byte plus its varint. RetCode 1, CurRank 150 and
        // RankType 2 give 2 + 3 + 2 = 7 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasCurRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, CurRank);
      }
      if (HasRankType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, RankType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasCurRank) {
        output.WriteInt32(2, CurRank);
      }
      if (HasRankType) {
        output.WriteInt32(3, RankType);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCReflushRank _value = (GCReflushRank) _base;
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
            // property setters also mark each field present.
            _value.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _value.CurRank = input.ReadInt32();
            break;
          }
          case 24: {
            _value.RankType = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    /// <summary>
    /// There are no required or nested fields, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
