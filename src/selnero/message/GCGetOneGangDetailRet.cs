/*
 * Carries a return code, one Msg_GangBaseInfo and a list of Msg_GangMember, and converts them to
 * and from protobuf bytes. SerializedSize and WriteTo lay the fields out in number order. The code
 * is emitted only when set, the base info always, and then each member as a tag, a length and a
 * body. MergeFrom fills the instance passed as _base, replacing the base info for each field-2
 * record and appending a member for each field-3 record. IsInitialized checks the base info when
 * it is set and every member.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message {
  [Serializable]
  public class GCGetOneGangDetailRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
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

    public const int detailInfoFieldNumber = 2;
    private bool hasDetailInfo;
    /// <summary>
    /// Starts as a new instance, so the base info can be sized and written even when HasDetailInfo
    /// is false.
    /// </summary>
    private Msg_GangBaseInfo detailInfo_ = new Msg_GangBaseInfo();
    public bool HasDetailInfo {
      get { return hasDetailInfo; }
    }
    public Msg_GangBaseInfo DetailInfo {
      get { return detailInfo_; }
      set { SetDetailInfo(value); }
    }
    public void SetDetailInfo(Msg_GangBaseInfo value) {
      hasDetailInfo = true;
      detailInfo_ = value;
    }

    public const int gangMemberListFieldNumber = 3;
    private PopsicleList<Msg_GangMember> gangMemberList_ = new PopsicleList<Msg_GangMember>();
    public IList<Msg_GangMember> gangMemberListList {
      get { return Lists.AsReadOnly(gangMemberList_); }
    }
    public int gangMemberListCount {
      get { return gangMemberList_.Count; }
    }
    public Msg_GangMember GetGangMemberList(int index) {
      return gangMemberList_[index];
    }
    public void AddGangMemberList(Msg_GangMember value) {
      gangMemberList_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Each nested message costs tag + length varint + body, and the base info is counted even if
      // it was never set. Example: a 10-byte body and members of 20 and 150 bytes give (1+1+10) +
      // (1+1+20) + (1+2+150) = 187, plus the return code's bytes.
      int detailSize = DetailInfo.SerializedSize();
      size += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint) detailSize) + detailSize;
      foreach (Msg_GangMember element in gangMemberListList) {
        int memberSize = element.SerializedSize();
        size += CodedOutputStream.ComputeTagSize(3) + CodedOutputStream.ComputeRawVarint32Size((uint) memberSize) + memberSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // The length prefixes come from the sizes cached in the size pass, matching the bytes each
      // WriteTo emits.
      output.WriteTag(2, WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) DetailInfo.SerializedSize());
      DetailInfo.WriteTo(output);
      foreach (Msg_GangMember element in gangMemberListList) {
        output.WriteTag(3, WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input,PacketDistributed _base) {
    GCGetOneGangDetailRet _this = (GCGetOneGangDetailRet) _base;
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
            _this.RetCode = input.ReadInt32();
            break;
          }
          // 18 is field 2, length-delimited, and the newly parsed base info replaces any earlier
          // one.
          case 18: {
            Msg_GangBaseInfo subBuilder = new Msg_GangBaseInfo();
            input.ReadMessage(subBuilder);
            _this.DetailInfo = subBuilder;
            break;
          }
          // 26 is field 3 (3 << 3 | 2), and each record appends one member while keeping earlier
          // ones.
          case 26: {
            Msg_GangMember subBuilder = new Msg_GangMember();
            input.ReadMessage(subBuilder);
            _this.AddGangMemberList(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // An unset base info is not checked. A set one, or any member, that reports itself invalid
      // makes the whole message invalid.
      if (HasDetailInfo) {
        if (!DetailInfo.IsInitialized()) return false;
      }
      foreach (Msg_GangMember element in gangMemberListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
