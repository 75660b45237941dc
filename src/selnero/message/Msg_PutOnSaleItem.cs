/*
 * Holds five optional sale-item values, two int64 and three int32, and converts them to and from
 * protobuf fields 1 to 5. Setting a value marks it present. SerializedSize caches the byte count
 * of the present fields, and WriteTo writes them in field order using the matching 32- or 64-bit
 * writer. MergeFrom decodes tags 8 to 40 into an existing instance until the input ends.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_PutOnSaleItem : PacketDistributed {
    public const int itemGuidFieldNumber = 1;
    private bool hasItemGuid;
    public bool HasItemGuid {
      get { return hasItemGuid; }
    }
    /// <summary>
    /// ItemGuid and ProTime are 64-bit and use the Int64 size, write and read calls, while the
    /// other fields use the Int32 calls. The two must stay paired in every method, or a value
    /// outside the 32-bit range would be cut short.
    /// </summary>
    private long itemGuid_ = 0L;
    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }

    public const int itemIdFieldNumber = 2;
    private bool hasItemId;
    public bool HasItemId {
      get { return hasItemId; }
    }
    private int itemId_ = 0;
    public int ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(int value) {
      hasItemId = true;
      itemId_ = value;
    }

    public const int priceFieldNumber = 3;
    private bool hasPrice;
    public bool HasPrice {
      get { return hasPrice; }
    }
    private int price_ = 0;
    public int Price {
      get { return price_; }
      set { SetPrice(value); }
    }
    public void SetPrice(int value) {
      hasPrice = true;
      price_ = value;
    }

    public const int stackCountFieldNumber = 4;
    private bool hasStackCount;
    public bool HasStackCount {
      get { return hasStackCount; }
    }
    private int stackCount_ = 0;
    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value); }
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }

    public const int proTimeFieldNumber = 5;
    private bool hasProTime;
    public bool HasProTime {
      get { return hasProTime; }
    }
    private long proTime_ = 0L;
    public long ProTime {
      get { return proTime_; }
      set { SetProTime(value); }
    }
    public void SetProTime(long value) {
      hasProTime = true;
      proTime_ = value;
    }


    /// <summary>
    /// Cached encoded size; -1 means it has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasItemGuid) {
        // Int64 varint: ItemGuid 1 takes 1 + 1 = 2 bytes, a value near the int64 maximum takes 1 +
        // 9 = 10, and any negative value takes 1 + 10 = 11.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemGuid);
      }
      if (HasItemId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ItemId);
      }
      if (HasPrice) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Price);
      }
      if (HasStackCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StackCount);
      }
      if (HasProTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(5, ProTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasItemGuid) {
        output.WriteInt64(1, ItemGuid);
      }
      if (HasItemId) {
        output.WriteInt32(2, ItemId);
      }
      if (HasPrice) {
        output.WriteInt32(3, Price);
      }
      if (HasStackCount) {
        output.WriteInt32(4, StackCount);
      }
      if (HasProTime) {
        output.WriteInt64(5, ProTime);
      }
    }
    /// <summary>
    /// _base must be a Msg_PutOnSaleItem or the cast throws InvalidCastException. Fields read from
    /// the input overwrite the instance's values, with the last occurrence winning, and the filled
    /// instance is returned at tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_PutOnSaleItem _item_this = (Msg_PutOnSaleItem)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _item_this;
          }
          case 8: {
            // Tag 8 here is field 1 as a varint, read back as a full 64-bit value.
            _item_this.ItemGuid = input.ReadInt64();
            break;
          }
          case 16: {
            _item_this.ItemId = input.ReadInt32();
            break;
          }
          case 24: {
            _item_this.Price = input.ReadInt32();
            break;
          }
          case 32: {
            _item_this.StackCount = input.ReadInt32();
            break;
          }
          case 40: {
            _item_this.ProTime = input.ReadInt64();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the message counts as complete whichever fields were set.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
