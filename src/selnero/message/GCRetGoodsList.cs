/*
 * Encodes a repeated list of Msg_GoodsInfo messages in field 1 followed by an optional int32 in
 * field 2. Each goods entry is written in list order as a tag, a length prefix and the entry's
 * bytes. The int is written only if its setter has run. MergeFrom appends decoded entries to the
 * passed instance, and IsInitialized fails as soon as any entry reports itself uninitialized.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCRetGoodsList : PacketDistributed {
    public const int goodsFieldNumber = 1;
    public System.Collections.Generic.IList<Msg_GoodsInfo> goodsList {
      // Read-only, so the list grows only through AddGoods.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(goods_); }
    }
    public int goodsCount {
      get { return goods_.Count; }
    }
    public Msg_GoodsInfo GetGoods(int index) {
      return goods_[index];
    }

    public void AddGoods (Msg_GoodsInfo value) {
      goods_.Add(value);
    }

    public const int payActionCodeFieldNumber = 2;
    private bool hasPayActionCode;
    public bool HasPayActionCode {
      get { return hasPayActionCode; }
    }
    public int PayActionCode {
      get { return payActionCode_; }
      set { SetPayActionCode(value); }
    }
    public void SetPayActionCode(int value) {
      hasPayActionCode = true;
      payActionCode_ = value;
    }

    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_GoodsInfo> goods_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_GoodsInfo>();
    private int payActionCode_ = 0;
    /// <summary>
    /// -1 means not yet computed; the first computed total is returned on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (Msg_GoodsInfo element in goodsList) {
        int msgSize = element.SerializedSize();
        // An empty list adds nothing, so with no goods and no PayActionCode set the size is 0.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
      }
      if (HasPayActionCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PayActionCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      // Computing the size first fills the cached total before any bytes are written.
      int size = SerializedSize();
      foreach (Msg_GoodsInfo element in goodsList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasPayActionCode) {
        output.WriteInt32(2, PayActionCode);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetGoodsList _pb_base = (GCRetGoodsList)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          // 10 is field 1 length-delimited (1 << 3 | 2); each occurrence appends one new
          // Msg_GoodsInfo.
          case 10: {
            Msg_GoodsInfo subBuilder = new Msg_GoodsInfo();
            input.ReadMessage(subBuilder);
            _pb_base.AddGoods(subBuilder);
            break;
          }
          // 16 is field 2 as a varint; a later occurrence overwrites the earlier value.
          case 16: {
            _pb_base.PayActionCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      foreach (var item in goodsList) {
        if (!item.IsInitialized()) return false;
      }
      
      return true;
    }
}}
