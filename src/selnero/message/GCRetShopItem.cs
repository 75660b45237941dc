/*
 * Carries a list of purchase-limited shop entries as repeated protocol buffer field 1, each a
 * nested message of the same type the shop purchase list uses. Entries are added only through
 * AddLimitItem and read back through a read-only view or by index. Their order is kept from adding
 * through writing and reading. An empty list encodes as zero bytes and decodes back to an empty
 * list.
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
  public class GCRetShopItem : PacketDistributed {
    public const int limitItemFieldNumber = 1;
    #region "GCRetShopItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    public IList<Msg_BuyItem> limitItemList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(limitItem_); }
    }
    public int limitItemCount {
      get { return limitItem_.Count; }
    }
    public Msg_BuyItem GetLimitItem(int index) {
      return limitItem_[index];
    }
    public void AddLimitItem(Msg_BuyItem value) {
      limitItem_.Add(value);}
    #endregion
    #region "GCRetShopItem::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// Starts empty, so counting and iteration need no null check.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_BuyItem> limitItem_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_BuyItem>();
    #endregion

    #region "GCRetShopItem::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (Msg_BuyItem element in limitItemList) {
        int enmemberMsgSize = element.SerializedSize();
        // Each entry costs a one-byte tag for field 1, a length varint, then the body. For
        // example, a 130-byte entry needs a two-byte length and adds 133.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)(enmemberMsgSize)) + enmemberMsgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      foreach (Msg_BuyItem element in limitItemList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)(element.SerializedSize()));
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRetShopItem _this = (GCRetShopItem)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCRetShopItem::LimitItem
          case 10: {
            // Tag 10 means field 1, length-delimited; each occurrence yields a new appended entry.
            Msg_BuyItem member = new Msg_BuyItem();
            input.ReadMessage(member);
            _this.AddLimitItem(member);
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Checks every entry in order and stops at the first uninitialized one.
      foreach (Msg_BuyItem element in limitItemList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
