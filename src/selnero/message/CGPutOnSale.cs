/*
 * Holds an optional int64 item GUID (field 1) and two optional int32 values, price (field 2) and
 * stack count (field 3), and converts them to and from protocol buffer wire bytes. Each setter
 * stores the value and raises a has-flag, and SerializedSize and WriteTo include a field only when
 * its flag is set. MergeFrom reads tags until the stream reports 0 and stores each recognised
 * field through its setter. The computed size is cached and never cleared, so all fields must be
 * set before the first SerializedSize or WriteTo call.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class CGPutOnSale : PacketDistributed {

    #region Optional Field ItemGuid
    public const int itemGuidFieldNumber = 1;
    /// <summary>
    /// Becomes true only through SetItemGuid or the ItemGuid setter, so an explicit 0 is written
    /// but a never-set 0 is not.
    /// </summary>
    private bool hasItemGuid;
    private long itemGuid_ = 0L;
    public bool HasItemGuid {
      get {
        return hasItemGuid;
      }
    }
    public long ItemGuid {
      get {
        return itemGuid_;
      }set {
        SetItemGuid(value);
      }
    }

    public void SetItemGuid( long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }

    #endregion

    #region Optional Field Price
    public const int priceFieldNumber = 2;
    private bool hasPrice;
    private int price_ = 0;
    public bool HasPrice {
      get {
        return hasPrice;
      }
    }
    public int Price {
      get {
        return price_;
      }set {
        SetPrice(value);
      }
    }

    public void SetPrice( int value) {
      hasPrice = true;
      price_ = value;
    }

    #endregion

    #region Optional Field StackCount
    public const int stackCountFieldNumber = 3;
    private bool hasStackCount;
    private int stackCount_ = 0;
    public bool HasStackCount {
      get {
        return hasStackCount;
      }
    }
    public int StackCount {
      get {
        return stackCount_;
      }set {
        SetStackCount(value);
      }
    }

    public void SetStackCount( int value) {
      hasStackCount = true;
      stackCount_ = value;
    }

    #endregion

    #region Serialize and Compute Size

    /// <summary>
    /// -1 means the size has not been computed yet, because a real size is always 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1)
        return size;

      size = 0;
      if (HasItemGuid) {
        // The size is one tag byte plus the varint of the value. For example, ItemGuid 300 takes 1
        // + 2 = 3 bytes, and any negative value takes 1 + 10 = 11 bytes.
        size += CodedOutputStream.ComputeInt64Size(1, ItemGuid);
      }
      if (HasPrice) {
        size += CodedOutputStream.ComputeInt32Size(2, Price);
      }
      if (HasStackCount) {
        size += CodedOutputStream.ComputeInt32Size(3, StackCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The result is not used here. The call fills the size cache before any bytes are written.
      int size = SerializedSize();
      if (HasItemGuid) {
        output.WriteInt64(1, ItemGuid);
      }
      if (HasPrice) {
        output.WriteInt32(2, Price);
      }
      if (HasStackCount) {
        output.WriteInt32(3, StackCount);
      }
    }
    #endregion

    #region MessageParser

    public override PacketDistributed MergeFrom(pb::CodedInputStream input,PacketDistributed _base) {
      CGPutOnSale _this = (CGPutOnSale) _base;
      while (true) {
        // A tag is the field number shifted left 3 bits, OR'd with the wire type. So 8, 16 and 24
        // are fields 1, 2 and 3 with varint type 0.
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag yields 0 at end of input, which ends the loop and returns the filled message.
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            // Setting through the property raises the has-flag. If a tag repeats, the later value
            // overwrites the earlier one.
            _this.ItemGuid = input.ReadInt64();
            break;
          }
          case 16: {
            _this.Price = input.ReadInt32();
            break;
          }
          case 24: {
            _this.StackCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    #endregion
    public override bool IsInitialized() {
      return true;
    }
  }
}
