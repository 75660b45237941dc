/*
 * Holds an optional int32 and a nested Msg_WeddingInvationData, and encodes the nested message as
 * a length-prefixed field 2. Unlike the int32, the nested field is sized and written whether or
 * not HasInvitationData is set, because invitationData_ starts as a new empty instance. MergeFrom
 * replaces it with a freshly read instance through the setter. That setter raises the flag that
 * IsInitialized checks.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWeddingStartNotice : PacketDistributed {

    public const int selfFieldNumber = 1;
    private bool hasSelf;
    private int self_ = 0;
    public const int invitationDataFieldNumber = 2;
    private bool hasInvitationData;
    /// <summary>
    /// Never unset on the write side: this default instance is encoded even when no invitation data
    /// was assigned.
    /// </summary>
    private Msg_WeddingInvationData invitationData_ = new Msg_WeddingInvationData();

    public bool HasSelf {
      get { return hasSelf; }
    }
    public int Self {
      get { return self_; }
      set { SetSelf(value); }
    }
    public void SetSelf(int value) {
      hasSelf = true;
      self_ = value;
    }

    public bool HasInvitationData {
      get { return hasInvitationData; }
    }
    public Msg_WeddingInvationData InvitationData {
      get { return invitationData_; }
      set { SetInvitationData(value); }
    }
    public void SetInvitationData(Msg_WeddingInvationData value) {
      hasInvitationData = true;
      invitationData_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      if (HasSelf) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, Self);
      }
      {
        int _subSize_invitationData = invitationData_.SerializedSize();
		// Counts the tag byte, the varint length, then the nested bytes. If the nested size were 0
		// this adds 2 bytes; at 200 it adds 1 + 2 + 200 = 203.
		_size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) _subSize_invitationData) + _subSize_invitationData;
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSelf) {
        output.WriteInt32(1, Self);
      }
      // Written with no HasInvitationData check, matching SerializedSize, which also always counts
      // this field.
      output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) invitationData_.SerializedSize());
      invitationData_.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWeddingStartNotice result = (GCWeddingStartNotice) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.Self = input.ReadInt32();
            break;
          }
          // Tag 18 is field 2 with the length-delimited wire type. The nested bytes go into a new
          // instance, which replaces any earlier one rather than merging with it.
          case 18: {
            Msg_WeddingInvationData subBuilder = new Msg_WeddingInvationData();
            input.ReadMessage(subBuilder);
            result.InvitationData = subBuilder;
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // Only a nested message assigned through the setter or MergeFrom is checked; the default
      // empty instance is not.
      if (HasInvitationData) {
        if (!InvitationData.IsInitialized()) return false;
      }
      return true;
    }
  }
}
