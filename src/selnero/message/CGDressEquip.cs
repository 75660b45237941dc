/*
 * Carries one optional 64-bit ItemId as varint field 1, with a presence flag set by the setter.
 * Only a present ItemId is measured and written. The first SerializedSize call caches the size for
 * later calls. MergeFrom loads ItemId into _base from tag 8.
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
  public class CGDressEquip : PacketDistributed {
    public const int itemIdFieldNumber = 1;
    /// <summary>
    /// A flag separate from the value, so an explicit 0 is still sent once it has been set.
    /// </summary>
    private bool hasItemId;
    public bool HasItemId {
      get { return hasItemId; }
    }
    private long itemId_;
    public long ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(long value) {
      hasItemId = true;
      itemId_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasItemId) {
        // For example, ItemId 127 takes 1 + 1 = 2 bytes, while 128 takes 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Primes the size cache; the returned value is not needed here.
      int _ = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGDressEquip)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGDressEquip _this = (CGDressEquip)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // Varint field 1; a later occurrence overwrites an earlier one.
          case 8: {
            _this.ItemId = input.ReadInt64();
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
