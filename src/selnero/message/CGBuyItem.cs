/*
 * Wraps one nested Msg_BuyItem as length-delimited field 1, encoded as tag, body length, then
 * body. buyItem_ is created empty, and SerializedSize and WriteTo include it even when HasBuyItem
 * is false. MergeFrom parses every field-1 occurrence into a new Msg_BuyItem and stores it with
 * the setter, so the last one read wins. The outer size is cached after the first SerializedSize
 * call.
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
  public class CGBuyItem : PacketDistributed {
    public const int buyItemFieldNumber = 1;
    private bool hasBuyItem;
    public bool HasBuyItem {
      get { return hasBuyItem; }
    }
    /// <summary>
    /// An empty default instance keeps BuyItem non-null before any set.
    /// </summary>
    private global::selnero.message.Msg_BuyItem buyItem_ = new global::selnero.message.Msg_BuyItem();
    public global::selnero.message.Msg_BuyItem BuyItem {
      get { return buyItem_; }
      set { SetBuyItem(value); }
    }
    public void SetBuyItem(global::selnero.message.Msg_BuyItem value) {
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
        // For example, a body of 10 bytes gives 1 tag byte + 1 length byte + 10 = 12. A body of
        // 128 bytes or more needs a 2-byte length.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      // The length prefix must equal the byte count BuyItem.WriteTo then produces, so the reader
      // knows where the nested item ends.
      output.WriteRawVarint32((uint)BuyItem.SerializedSize());
      BuyItem.WriteTo(output);
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGBuyItem)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGBuyItem _this = (CGBuyItem)_base;

      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 10: {
            // input.ReadMessage reads the length prefix and parses only that many bytes into
            // subBuilder.
            global::selnero.message.Msg_BuyItem subBuilder = new global::selnero.message.Msg_BuyItem();
            input.ReadMessage(subBuilder);
            _this.BuyItem = subBuilder;
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // An unset item is skipped, so a new packet reports initialized.
      if (HasBuyItem) {
        if (!BuyItem.IsInitialized()) return false;
      }
      return true;
    }
  }
  #endregion
}
