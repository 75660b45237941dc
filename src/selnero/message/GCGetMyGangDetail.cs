/*
 * Carries a flag value and one Msg_MyGangDetailInfo sub-message, and converts them to and from
 * protobuf bytes. The flag is emitted only when set. The detail sub-message is sized and written
 * on every call, using the instance created at construction if nothing was assigned. MergeFrom
 * fills the instance passed as _base and replaces the detail with each field-2 record it reads.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message {
  [Serializable]
  public class GCGetMyGangDetail : PacketDistributed {

    public const int optFlgFieldNumber = 1;
    private bool hasOptFlg;
    private int optFlg_ = 0;
    public bool HasOptFlg {
      get { return hasOptFlg; }
    }
    public int OptFlg {
      get { return optFlg_; }
      set { SetOptFlg(value); }
    }
    public void SetOptFlg(int value) {
      hasOptFlg = true;
      optFlg_ = value;
    }

    public const int detailInfoFieldNumber = 2;
    private bool hasDetailInfo;
    /// <summary>
    /// Starts as a new instance, so DetailInfo has a value to size and write before any set, while
    /// HasDetailInfo stays false until assignment.
    /// </summary>
    private Msg_MyGangDetailInfo detailInfo_ = new Msg_MyGangDetailInfo();
    public bool HasDetailInfo {
      get { return hasDetailInfo; }
    }
    public Msg_MyGangDetailInfo DetailInfo {
      get { return detailInfo_; }
      set { SetDetailInfo(value); }
    }
    public void SetDetailInfo(Msg_MyGangDetailInfo value) {
      hasDetailInfo = true;
      detailInfo_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOptFlg) {
        size += CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      // Counted without checking HasDetailInfo, so an unset detail still adds its tag, its length
      // and its default-instance bytes. If that instance serializes to nothing, this adds 1 + 1 +
      // 0 = 2 bytes.
      int subsize = DetailInfo.SerializedSize();
      size += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
      // The nested message is written as tag, then length, then body, and the length reuses the
      // cached size of the detail.
      output.WriteTag(2, WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) DetailInfo.SerializedSize());
      DetailInfo.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(CodedInputStream input,PacketDistributed _base) {
    GCGetMyGangDetail _this = (GCGetMyGangDetail) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.OptFlg = input.ReadInt32();
            break;
          }
          case 18: {
            // Each occurrence builds a new instance and replaces the previous one instead of
            // merging into it, so the last record read wins.
            Msg_MyGangDetailInfo subBuilder = new Msg_MyGangDetailInfo();
            input.ReadMessage(subBuilder);
            _this.DetailInfo = subBuilder;
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // The sub-message is checked only when it was set.
      if (HasDetailInfo) {
        if (!DetailInfo.IsInitialized()) return false;
      }
      return true;
    }
  }
}
