/*
 * Wraps one nested Msg_IngotShopItem as length-delimited field 1. Unlike the scalar packets, the
 * nested item is measured and written whether or not HasBuyItem is true, because buyItem_ starts
 * as a new empty instance. WriteTo emits the tag, then the body length taken from
 * BuyItem.SerializedSize, then the body. MergeFrom reads each occurrence into a fresh item and
 * replaces BuyItem with it. The outer size is cached on the first SerializedSize call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;

using ShjxCore;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class CGBuyIngotShopItem : PacketDistributed {
    public const int buyItemFieldNumber = 1;
    private bool hasBuyItem;
    public bool HasBuyItem {
      get { return hasBuyItem; }
    }
    /// <summary>
    /// Starts as an empty item, so BuyItem is not null on a new packet. HasBuyItem stays false
    /// until a set.
    /// </summary>
    private global::selnero.message.Msg_IngotShopItem buyItem_ = new global::selnero.message.Msg_IngotShopItem();
    public global::selnero.message.Msg_IngotShopItem BuyItem {
      get { return buyItem_; }
      set { SetBuyItem(value); }
    }
    public void SetBuyItem(global::selnero.message.Msg_IngotShopItem value) {
      hasBuyItem = true;
      buyItem_ = value;
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int msgSize = (BuyItem.SerializedSize());
        // Adds the tag byte, the varint of the body length and the body itself. A 3-byte item
        // gives 1 + 1 + 3 = 5 bytes, and a 200-byte item gives 1 + 2 + 200 = 203.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      // Field 1 with the LengthDelimited wire type produces tag byte 10, which case 10 in
      // MergeFrom matches.
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)BuyItem.SerializedSize());
      BuyItem.WriteTo(output);
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGBuyIngotShopItem)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBuyIngotShopItem _this = (CGBuyIngotShopItem)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // A new item is built for each occurrence, so a second field 1 in the stream replaces
            // the earlier item instead of merging into it.
            global::selnero.message.Msg_IngotShopItem subBuilder = new global::selnero.message.Msg_IngotShopItem();
            input.ReadMessage(subBuilder);
            _this.BuyItem = subBuilder;
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // Only an item that was set is checked; the default empty item counts as initialized.
      if (HasBuyItem) {
        if (!BuyItem.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
}
