/*
 * Carries two optional scalars: ItemId as int64 field 1 and IsAll as int32 field 2. Each has its
 * own presence flag set by its setter, and SerializedSize and WriteTo include only the fields
 * whose flag is set, writing in field-number order. The size is cached on the first SerializedSize
 * call and the setters do not clear it. MergeFrom dispatches on tag 8 for ItemId and tag 16 for
 * IsAll, writing into _base until a 0 tag ends the input.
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
  public class CGComposeItem : PacketDistributed {
    public const int itemIdFieldNumber = 1;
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
    
    public const int isAllFieldNumber = 2;
    private bool hasIsAll;
    public bool HasIsAll {
      get { return hasIsAll; }
    }
    /// <summary>
    /// Kept as an int on the wire and in code, not a bool, so any 32-bit value round-trips.
    /// </summary>
    private int isAll_;
    public int IsAll {
      get { return isAll_; }
      set { SetIsAll(value); }
    }
    public void SetIsAll(int value) {
      hasIsAll = true;
      isAll_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // For example, with ItemId 1000 and IsAll 1 both set, the size is (1 + 2) + (1 + 1) = 5,
      // since 1000 needs a 2-byte varint.
      if (HasItemId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasIsAll) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, IsAll);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      // Writing follows field-number order; the reader accepts either order, because it dispatches
      // on tags.
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasIsAll) {
        output.WriteInt32(2, IsAll);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGComposeItem)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGComposeItem _this = (CGComposeItem)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ItemId = input.ReadInt64();
            break;
          }
          // Tag 16 is (2 << 3) | 0, field 2 as a varint.
          case 16: {
            _this.IsAll = input.ReadInt32();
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
