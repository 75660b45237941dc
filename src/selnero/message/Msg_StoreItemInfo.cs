/*
 * Describes a stored item as one int64 and four int32 optional fields, and converts it to and from
 * protocol buffer wire format. The setters store values and mark them present. SerializedSize
 * sizes only present fields and caches the result. WriteTo emits the present fields in
 * field-number order. MergeFrom reads tags into the same setters on the object passed in, stops at
 * a tag of 0 and returns that object.
 */
using System;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;
using Google.ProtocolBuffers.DescriptorProtos;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class Msg_StoreItemInfo : PacketDistributed {

    #region implements message StoreItemInfo

    #region itemGuid

    public const int itemGuidFieldNumber = 1;
    /// <summary>
    /// Set to true on the first SetItemGuid, even for 0; a present field is sized and written, and
    /// an absent one is skipped. The other has-flags follow the same rule.
    /// </summary>
    private bool hasItemGuid;
    private long itemGuid_ = 0L;

    public bool HasItemGuid {
      get { return hasItemGuid; }
    }

    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }
    #endregion

    #region itemId

    public const int itemIdFieldNumber = 2;
    private bool hasItemId;
    private int itemId_ = 0;

    public bool HasItemId {
      get { return hasItemId; }
    }

    public int ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(int value) {
      hasItemId = true;
      itemId_ = value;
    }
    #endregion

    #region stackCount

    public const int stackCountFieldNumber = 3;
    private bool hasStackCount;
    private int stackCount_ = 0;

    public bool HasStackCount {
      get { return hasStackCount; }
    }

    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value); }
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }
    #endregion

    #region state

    public const int stateFieldNumber = 4;
    private bool hasState;
    private int state_ = 0;

    public bool HasState {
      get { return hasState; }
    }

    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    #endregion

    #region randAttrCount

    public const int randAttrCountFieldNumber = 5;
    private bool hasRandAttrCount;
    private int randAttrCount_ = 0;

    public bool HasRandAttrCount {
      get { return hasRandAttrCount; }
    }

    public int RandAttrCount {
      get { return randAttrCount_; }
      set { SetRandAttrCount(value); }
    }
    public void SetRandAttrCount(int value) {
      hasRandAttrCount = true;
      randAttrCount_ = value;
    }
    #endregion

    /// <summary>
    /// -1 marks the size as not yet computed; once computed, the value is returned unchanged by
    /// later calls.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasItemGuid) {
          // One tag byte plus the int64 as a varint: 2^35 needs 36 bits, which is 6 varint bytes,
          // so 7 in total. A negative value takes 10 varint bytes.
          size += pb::CodedOutputStream.ComputeInt64Size(1, ItemGuid);
        }
        if (HasItemId) {
          // Tag byte plus varint: 0 costs 2 bytes and 300 costs 3.
          size += pb::CodedOutputStream.ComputeInt32Size(2, ItemId);
        }
        if (HasStackCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, StackCount);
        }
        if (HasState) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, State);
        }
        if (HasRandAttrCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, RandAttrCount);
        }
        memoizedSerializedSize = size;
        return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize();
      if (HasItemGuid) {
        output.WriteInt64(1, ItemGuid);
      }
      if (HasItemId) {
        output.WriteInt32(2, ItemId);
      }
      if (HasStackCount) {
        output.WriteInt32(3, StackCount);
      }
      if (HasState) {
        output.WriteInt32(4, State);
      }
      if (HasRandAttrCount) {
        output.WriteInt32(5, RandAttrCount);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base)  {
      Msg_StoreItemInfo result = (Msg_StoreItemInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5, each with the varint wire type (field
        // number times 8). A tag of 0 ends the loop and returns result.
        switch (tag) {
          case 0:
            return result;
          case 8: {
              // If the same tag appears again, the later value replaces the earlier one.
              result.ItemGuid = input.ReadInt64();
              break;
            }
          case 16: {
              result.ItemId = input.ReadInt32();
              break;
            }
          case 24: {
              result.StackCount = input.ReadInt32();
              break;
            }
          case 32: {
              result.State = input.ReadInt32();
              break;
            }
          case 40: {
              result.RandAttrCount = input.ReadInt32();
              break;
            }
        }
      }
    }

    /// <summary>
    /// No required or nested fields exist, so nothing can fail the check.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }

    #endregion

  }

}
