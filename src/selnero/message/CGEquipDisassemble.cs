/*
 * Carries one optional 64-bit ItemId as varint field 1, marked present by its setter.
 * SerializedSize counts it only when present and caches the total. WriteTo computes the size
 * before writing. MergeFrom reads tag 8 values into _base until the input ends.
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
  public class CGEquipDisassemble : PacketDistributed {
    public const int itemIdFieldNumber = 1;
    /// <summary>
    /// Only the setter sets this, and nothing resets it.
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
        // This is one tag byte plus 1 to 10 varint bytes; 16384, for example, needs 3, giving 4 in
        // all.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipDisassemble)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // _base must be a CGEquipDisassemble; fields land in _base, not in this.
      CGEquipDisassemble _this = (CGEquipDisassemble)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          // A repeated tag 8 keeps only the last value.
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
