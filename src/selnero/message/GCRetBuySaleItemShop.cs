/*
 * Carries the list of purchasable shop entries as repeated protocol buffer field 1, each entry a
 * nested length-prefixed message. There is no result code or has-flag, and an empty list encodes
 * to zero bytes. The backing PopsicleList is reached through a read-only view, an index getter and
 * AddBuyItem, and MergeFrom adds one decoded entry per field 1 record.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCRetBuySaleItemShop : PacketDistributed {
    public const int buyItemFieldNumber = 1;
    #region "GCRetBuySaleItemShop::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 剩余个数为0的商品也会返回
    /// </summary>
    public IList<Msg_BuyItem> buyItemList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(buyItem_); }
    }
    public int buyItemCount {
      get { return buyItem_.Count; }
    }
    public Msg_BuyItem GetBuyItem(int index) {
      return buyItem_[index];
    }
    /// <summary>
    /// Appends in call order, which is also the order WriteTo emits.
    /// </summary>
    public void AddBuyItem(Msg_BuyItem value) {
      buyItem_.Add(value);}
    #endregion
    #region "GCRetBuySaleItemShop::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 剩余个数为0的商品也会返回
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_BuyItem> buyItem_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_BuyItem>();
    #endregion

    #region "GCRetBuySaleItemShop::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (Msg_BuyItem element in buyItemList) {
        int enmemberMsgSize = element.SerializedSize();
        // Field 1 costs one tag byte, so an 8-byte entry adds 1 + 1 + 8 = 10.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_BuyItem element in buyItemList) {
        // The length-delimited wire type plus the length varint let the reader stop at the end of
        // each entry.
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)(element.SerializedSize()));
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRetBuySaleItemShop _this = (GCRetBuySaleItemShop)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCRetBuySaleItemShop::BuyItem
          case 10: {
            // Tag 10 is field 1 with length-delimited type (1 << 3 | 2); each occurrence adds one
            // entry.
            Msg_BuyItem member = new Msg_BuyItem();
            input.ReadMessage(member);
            _this.AddBuyItem(member);
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Returns false at the first entry that is not initialized.
      foreach (Msg_BuyItem element in buyItemList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
