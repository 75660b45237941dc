/*
 * Carries a return code, a rank type, a list of nested Msg_RankItemInfo entries, a rank and an
 * award time count as a PacketDistributed message, and converts it to and from protocol buffer
 * wire format. Each scalar has a presence flag set by its setter, and only present scalars are
 * sized and written. SerializedSize caches the total length, including each nested entry's length
 * prefix. WriteTo emits fields in number order, and MergeFrom fills a supplied instance tag by tag
 * until the input ends. IsInitialized passes only when every nested entry reports itself
 * initialized.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRankListRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Presence flag for field 1. SetRetCode sets it even for the value 0, so an explicit 0 is
    /// still serialized, while an unset code is omitted.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int rankTypeFieldNumber = 2;
    private bool hasRankType;
    private int rankType_ = 0;
    public const int playersFieldNumber = 3;
    /// <summary>
    /// Nested entries for field 3, each written as a length-prefixed submessage.
    /// </summary>
    private pbc::PopsicleList<Msg_RankItemInfo> players_ = new pbc::PopsicleList<Msg_RankItemInfo>();
    public const int rankFieldNumber = 4;
    private bool hasRank;
    private int rank_ = 0;
    public const int awardTimeNumFieldNumber = 5;
    private bool hasAwardTimeNum;
    private int awardTimeNum_ = 0;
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
    
    public scg::IList<Msg_RankItemInfo> playersList {
      get { return pbc::Lists.AsReadOnly(players_); }
    }
    public int playersCount {
      get { return players_.Count; }
    }
    public Msg_RankItemInfo GetPlayers(int index) {
      return players_[index];
    }
    public void AddPlayers(Msg_RankItemInfo value) {
      players_.Add(value);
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
    
    public bool HasAwardTimeNum {
      get { return hasAwardTimeNum; }
    }
    public int AwardTimeNum {
      get { return awardTimeNum_; }
      set { SetAwardTimeNum(value); }
    }
    public void SetAwardTimeNum(int value) {
      hasAwardTimeNum = true;
      awardTimeNum_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 marks the cache as empty. Neither the setters nor AddPlayers reset it, so every field
    /// must be set before the first size or write call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // A tag byte plus a varint: a RetCode of 0 costs 2 bytes, 300 costs 3, and any negative
        // value costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasRankType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, RankType);
      }
      foreach (Msg_RankItemInfo element in playersList) {
        // A nested entry costs its tag, a varint length and its body. A 20-byte entry adds 1 + 1 +
        // 20 = 22 bytes, and a 200-byte entry adds 1 + 2 + 200 = 203.
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) +
                pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Rank);
      }
      if (HasAwardTimeNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, AwardTimeNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasRankType) {
        output.WriteInt32(2, RankType);
      }
      foreach (Msg_RankItemInfo element in playersList) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        // The length written here has to match the bytes element.WriteTo produces next, because a
        // reader uses it to find where the entry ends.
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasRank) {
        output.WriteInt32(4, Rank);
      }
      if (HasAwardTimeNum) {
        output.WriteInt32(5, AwardTimeNum);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRankListRet _value = (GCRankListRet) _base;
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
            // Going through the property setter also sets the presence flag. If the tag repeats,
            // the last value wins.
            _value.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _value.RankType = input.ReadInt32();
            break;
          }
          case 26: {
            // Tag 26 is field 3 with length-delimited wire type (3 << 3 | 2). A fresh entry is
            // read from the prefixed bytes and appended, so entries keep their wire order.
            Msg_RankItemInfo element = new Msg_RankItemInfo();
            input.ReadMessage(element);
            _value.AddPlayers(element);
            break;
          }
          case 32: {
            _value.Rank = input.ReadInt32();
            break;
          }
          case 40: {
            _value.AwardTimeNum = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    public override bool IsInitialized() {
      // Only the nested entries can fail this check, because none of the scalars is required.
      foreach (Msg_RankItemInfo element in playersList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
