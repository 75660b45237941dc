/*
 * Carries three optional scalars: OriginItemId and TargetItemId as int64 fields 1 and 2, and
 * InheritType as int32 field 3. Each field has its own presence flag set by its setter.
 * SerializedSize adds only the present fields and caches the total; setters do not reset that
 * cache, so all fields should be assigned before the first size or write call. WriteTo emits
 * present fields in the order 1, 2, 3. MergeFrom dispatches tags 8, 16 and 24 to the matching
 * setters on _base, so parsed fields report as present.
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
  public class CGEquipInherit : PacketDistributed {
    public const int originItemIdFieldNumber = 1;
    /// <summary>
    /// Each of the three flags is independent, so any subset of fields may be sent.
    /// </summary>
    private bool hasOriginItemId;
    public bool HasOriginItemId {
      get { return hasOriginItemId; }
    }
    private long originItemId_;
    public long OriginItemId {
      get { return originItemId_; }
      set { SetOriginItemId(value); }
    }
    public void SetOriginItemId(long value) {
      hasOriginItemId = true;
      originItemId_ = value;
    }
    
    public const int targetItemIdFieldNumber = 2;
    private bool hasTargetItemId;
    public bool HasTargetItemId {
      get { return hasTargetItemId; }
    }
    private long targetItemId_;
    public long TargetItemId {
      get { return targetItemId_; }
      set { SetTargetItemId(value); }
    }
    public void SetTargetItemId(long value) {
      hasTargetItemId = true;
      targetItemId_ = value;
    }
    
    public const int inheritTypeFieldNumber = 3;
    /// <summary>
    /// Presence, not value, decides sending: an InheritType explicitly set to 0 is still written.
    /// </summary>
    private bool hasInheritType;
    public bool HasInheritType {
      get { return hasInheritType; }
    }
    private int inheritType_;
    public int InheritType {
      get { return inheritType_; }
      set { SetInheritType(value); }
    }
    public void SetInheritType(int value) {
      hasInheritType = true;
      inheritType_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOriginItemId) {
        // For example, with all three set to OriginItemId 1, TargetItemId 2 and InheritType 0, the
        // size is 2 + 2 + 2 = 6 bytes. With only TargetItemId set to 2, it is 2.
        size += pb::CodedOutputStream.ComputeInt64Size(1, OriginItemId);
      }
      if (HasTargetItemId) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, TargetItemId);
      }
      if (HasInheritType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, InheritType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      // The order of writes matches field numbers, but the reader does not depend on it.
      if (HasOriginItemId) {
        output.WriteInt64(1, OriginItemId);
      }
      if (HasTargetItemId) {
        output.WriteInt64(2, TargetItemId);
      }
      if (HasInheritType) {
        output.WriteInt32(3, InheritType);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipInherit)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGEquipInherit _this = (CGEquipInherit)_base;
      
      
      while (true) {
        uint _tag = input.ReadTag();
        switch (_tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.OriginItemId = input.ReadInt64();
            break;
          }
          // Tag 16 is (2 << 3) | 0, the second int64 field.
          case 16: {
            _this.TargetItemId = input.ReadInt64();
            break;
          }
          // Tag 24 is (3 << 3) | 0, the int32 field 3.
          case 24: {
            _this.InheritType = input.ReadInt32();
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
