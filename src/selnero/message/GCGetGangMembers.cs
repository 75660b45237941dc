/*
 * Carries a flag value and a list of Msg_GangMember sub-messages, and converts them to and from
 * protobuf bytes. SerializedSize counts each member as a tag, a length varint and the member's own
 * size, then caches the total. WriteTo emits that same layout using the members' sizes. MergeFrom
 * appends one new member for each field-2 record it reads into the instance passed as _base.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message {
  [Serializable]
  public class GCGetGangMembers : PacketDistributed {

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

    public const int gangMemberListFieldNumber = 2;
    /// <summary>
    /// Repeated field 2, appended to by AddGangMemberList and by MergeFrom, so earlier entries are
    /// kept.
    /// </summary>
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
      if (HasOptFlg) {
        size += CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      foreach (Msg_GangMember element in gangMemberListList) {
        int subsize = element.SerializedSize();
        // Example: a 30-byte member costs 1 tag byte + 1 length byte + 30 = 32, while a 200-byte
        // member needs a 2-byte length and costs 203.
        size += CodedOutputStream.ComputeTagSize(2) + CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
      foreach (Msg_GangMember element in gangMemberListList) {
        // The length prefix must equal the bytes that element.WriteTo then emits, so it comes from
        // the same SerializedSize used in the size pass.
        output.WriteTag(2, WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input,PacketDistributed _base) {
    GCGetGangMembers _this = (GCGetGangMembers) _base;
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
          // 18 is field 2 with wire type 2. ReadMessage reads the length prefix and parses that
          // many bytes into a fresh member, which is then appended.
          case 18: {
            Msg_GangMember subBuilder = new Msg_GangMember();
            input.ReadMessage(subBuilder);
            _this.AddGangMemberList(subBuilder);
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // True only if every member reports itself initialized, and an empty list is always true.
      foreach (Msg_GangMember element in gangMemberListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
