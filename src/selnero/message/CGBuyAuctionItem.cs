/*
 * Carries one optional 64-bit value, ItemGuid, as protobuf field 1. Setting it through the
 * property or SetItemGuid marks it present, and only a present value is counted by SerializedSize
 * and written by WriteTo. SerializedSize caches its result on the first call and the setter does
 * not clear that cache, so set the value before the first size or write call. MergeFrom fills the
 * object passed as _base from a coded stream.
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
  public class CGBuyAuctionItem : PacketDistributed {
    public const int itemGuidFieldNumber = 1;
    /// <summary>
    /// Stays false until a value is set. A new packet therefore serializes to zero bytes, even
    /// though ItemGuid reads 0.
    /// </summary>
    private bool hasItemGuid;
    public bool HasItemGuid {
      get { return hasItemGuid; }
    }
    private long itemGuid_;
    public long ItemGuid {
      get { return itemGuid_; }
      set { SetItemGuid(value); }
    }
    public void SetItemGuid(long value) {
      hasItemGuid = true;
      itemGuid_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasItemGuid) {
        // This is the tag byte plus the varint of the value. For example, 100 takes 1 + 1 = 2
        // bytes, and any negative value takes 1 + 10 = 11.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // The result is discarded; the call is there to fill the size cache before anything is
      // written.
      int _ = SerializedSize();
      if (HasItemGuid) {
        output.WriteInt64(1, ItemGuid);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGBuyAuctionItem)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // _base must be a CGBuyAuctionItem or the cast throws InvalidCastException. Fields are read
      // into _base, not into this.
      CGBuyAuctionItem _this = (CGBuyAuctionItem)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is (1 << 3) | 0, which is field 1 with the varint wire type. Assigning through
          // the property also sets hasItemGuid.
          case 8: {
            _this.ItemGuid = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
  
}
