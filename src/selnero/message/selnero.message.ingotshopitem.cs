/*
 * Holds a shop index and an item count as a protobuf-style message. Each setter stores its value
 * and marks the field present. SerializedSize and WriteTo handle only present fields, as varints
 * under field numbers 1 and 2. MergeFrom reads those fields back from a stream until it meets a
 * zero tag.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  [Serializable]
  public class Msg_IngotShopItem : PacketDistributed{
    public const int shopIndexFieldNumber = 1;
    /// <summary>
    /// Only SetShopIndex sets this flag, and nothing clears it. A ShopIndex explicitly set to 0 is
    /// still written, while an unset one is skipped.
    /// </summary>
    private bool hasShopIndex;

    int shopIndex_ = 0;
    public bool HasShopIndex {
      get { return hasShopIndex; }
    }
    public int ShopIndex {
      get { return shopIndex_; }
      set { SetShopIndex(value); }
    }
    public void SetShopIndex(int value) {
      hasShopIndex = true;
      shopIndex_ = value;
    }

    public const int itemCountFieldNumber = 2;
    private bool hasItemCount;

    int itemCount_ = 0;
    public bool HasItemCount {
      get { return hasItemCount;}
    }
    public int ItemCount {
      get { return itemCount_;}
      set { SetItemCount(value);}
    }
    public void SetItemCount(int value) {
      hasItemCount = true;
      itemCount_ = value;
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. The first SerializedSize call caches
    /// its sum here, and later calls return that sum unchanged even if fields are set afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      size = 0;
      if (HasShopIndex) {
        // A ShopIndex of 5 adds 2 bytes: one tag byte and one varint byte.
        size += CodedOutputStream.ComputeInt32Size(1, ShopIndex);
      }
      if (HasItemCount) {
        size += CodedOutputStream.ComputeInt32Size(2, ItemCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasShopIndex) {
        output.WriteInt32(1, ShopIndex);
      }
      if (HasItemCount) {
        output.WriteInt32(2, ItemCount);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_IngotShopItem _this = (Msg_IngotShopItem)(_base);
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is field 1 with wire type 0 (1 × 8 + 0), and tag 16 is field 2.
          case 8: {
            _this.ShopIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _this.ItemCount = input.ReadInt32();
            break;
          }
        }
      }      
    }

    public override bool IsInitialized() {
        return true;
    }
  }

}
