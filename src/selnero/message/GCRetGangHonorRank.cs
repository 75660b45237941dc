/*
 * Holds a ranking as a repeated list of nested Msg_GangHonor messages under field 1, as a
 * PacketDistributed protobuf message. Each entry is written as its own length-delimited record, so
 * sizing, writing and reading all call into Msg_GangHonor for the entry's own bytes. Entries are
 * only ever appended, through AddRankList. IsInitialized reports false as soon as any entry
 * reports false.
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
  public class GCRetGangHonorRank : PacketDistributed {
    #region Isolated symbols

    #endregion

    #region Fields

    public const int rankListFieldNumber = 1;
    private pbc::PopsicleList<global::selnero.message.Msg_GangHonor> rankList_ = new pbc::PopsicleList<global::selnero.message.Msg_GangHonor>();

    #endregion

    #region Properties

    /// <summary>
    /// Returns a read-only view, so entries can only be added through AddRankList.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_GangHonor> rankListList {
      get { return pbc::Lists.AsReadOnly(rankList_); }
    }
    public int rankListCount {
      get { return rankList_.Count; }
    }
    public global::selnero.message.Msg_GangHonor GetRankList(int index) {
      return rankList_[index];
    }

    #endregion

    #region Methods

    #region Properties

    public void AddRankList(global::selnero.message.Msg_GangHonor value) {
      rankList_.Add(value);
    }

    #endregion

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
          // Each entry costs a tag byte, a varint holding its length and the entry itself.
          // Example: a 20-byte entry adds 1 + 1 + 20 = 22, and a 200-byte entry adds 1 + 2 + 200 =
          // 203. An empty list gives 0.
          foreach (global::selnero.message.Msg_GangHonor element in rankListList) {
            int subsize = element.SerializedSize();
            size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
          }
          
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        foreach (global::selnero.message.Msg_GangHonor element in rankListList) {
          // The length prefix comes from the entry's SerializedSize, so it must match the bytes
          // that element.WriteTo then emits.
          output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint) element.SerializedSize());
          element.WriteTo(output);
        }
        
    }
      
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetGangHonorRank _mergeTo_ = (GCRetGangHonorRank) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
              case 10: {
                // Each tag 10 decodes one length-prefixed record into a new Msg_GangHonor and
                // appends it, so list order follows wire order.
                global::selnero.message.Msg_GangHonor subBuilder = new global::selnero.message.Msg_GangHonor();
                input.ReadMessage(subBuilder);
                _mergeTo_.AddRankList(subBuilder);
                break;
                }
          }
        }
      return _mergeTo_;
    }

    public override bool IsInitialized() {
        // Checks entries in list order and stops at the first one that is not initialized. An
        // empty list gives true.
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
