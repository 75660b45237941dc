/*
 * Combines a repeated list of nested Msg_GangHonor entries (field 1) with an optional int64
 * RecommendGang (field 2) in one PacketDistributed protobuf message. Each list entry is sized,
 * written and read as a length-delimited record through Msg_GangHonor's own methods. RecommendGang
 * follows the has-flag pattern of the scalar fields. Only the list entries affect IsInitialized.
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
  public class GCRetGangMatch : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int rankListFieldNumber = 1;
    private pbc::PopsicleList<global::selnero.message.Msg_GangHonor> rankList_ = new pbc::PopsicleList<global::selnero.message.Msg_GangHonor>();

    /// <summary>
    /// Optional 64-bit field. It is left out of the output until SetRecommendGang or the property
    /// setter raises hasRecommendGang.
    /// </summary>
    public const int recommendGangFieldNumber = 2;
    private bool hasRecommendGang;
    private long recommendGang_ = 0L;

    #endregion

    #region Properties

    public scg::IList<global::selnero.message.Msg_GangHonor> rankListList {
      get { return pbc::Lists.AsReadOnly(rankList_); }
    }
    public int rankListCount {
      get { return rankList_.Count; }
    }
    public global::selnero.message.Msg_GangHonor GetRankList(int index) {
      return rankList_[index];
    }

    public bool HasRecommendGang {
      get { return hasRecommendGang; }
    }
    public long RecommendGang {
      get { return recommendGang_; }
      set { SetRecommendGang(value); }
    }

    #endregion

    #region Methods

    #region Properties

    public void AddRankList(global::selnero.message.Msg_GangHonor value) {
      rankList_.Add(value);
    }

    public void SetRecommendGang(long value) {
      hasRecommendGang = true;
      recommendGang_ = value;
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
          // Each entry costs a tag byte, a varint length and its body. Example: two 10-byte
          // entries plus RecommendGang 5 give 2 × (1 + 1 + 10) + 2 = 26 bytes.
          foreach (global::selnero.message.Msg_GangHonor element in rankListList) {
            int subsize = element.SerializedSize();
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
          }
          
        if (HasRecommendGang) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, RecommendGang);
        }

        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        // Entries are written first, in list order, then RecommendGang, matching the field
        // numbers.
        foreach (global::selnero.message.Msg_GangHonor element in rankListList) {
          output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
        
      if (HasRecommendGang) {
        output.WriteInt64(2, RecommendGang);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetGangMatch _mergeTo_ = (GCRetGangMatch) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              // Tag 10 appends a newly decoded entry, while tag 16 sets RecommendGang. A later tag
              // 16 overwrites an earlier one, whereas entries accumulate.
              case 10: {
                global::selnero.message.Msg_GangHonor subBuilder = new global::selnero.message.Msg_GangHonor();
                input.ReadMessage(subBuilder);
                _mergeTo_.AddRankList(subBuilder);
                break;
                }
              case 16: {
                _mergeTo_.RecommendGang = input.ReadInt64();
                break;
                }
          }
        }
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        foreach (global::selnero.message.Msg_GangHonor element in rankListList) {
          if (!element.IsInitialized()) return false;
        }
        return true;
    }
    private int memoizedSerializedSize = -1;

    #endregion

  }

  #endregion
}
#pragma warning restore 1591, 0612
#endregion
