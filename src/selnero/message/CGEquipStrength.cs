/*
 * Carries three optional scalars: ItemId as int64 field 1, and StrengthCount and AutoMoney as
 * int32 fields 2 and 3. Each setter marks its field present, and SerializedSize and WriteTo skip
 * fields never set. The computed size is cached in memoizedSerializedSize and is not refreshed by
 * later setters, so fill the fields before sizing or writing. MergeFrom reads tags 8, 16 and 24
 * into _base through the setters until ReadTag returns 0.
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
  public class CGEquipStrength : PacketDistributed {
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
    
    public const int strengthCountFieldNumber = 2;
    /// <summary>
    /// False on a new packet, so an unassigned StrengthCount is not sent even though it reads 0.
    /// </summary>
    private bool hasStrengthCount;
    public bool HasStrengthCount {
      get { return hasStrengthCount; }
    }
    private int strengthCount_;
    public int StrengthCount {
      get { return strengthCount_; }
      set { SetStrengthCount(value); }
    }
    public void SetStrengthCount(int value) {
      hasStrengthCount = true;
      strengthCount_ = value;
    }
    
    public const int autoMoneyFieldNumber = 3;
    /// <summary>
    /// Here AutoMoney is field 3, whereas in CGEquipStar it is field 2, so the two packets are not
    /// interchangeable on the wire.
    /// </summary>
    private bool hasAutoMoney;
    public bool HasAutoMoney {
      get { return hasAutoMoney; }
    }
    private int autoMoney_;
    public int AutoMoney {
      get { return autoMoney_; }
      set { SetAutoMoney(value); }
    }
    public void SetAutoMoney(int value) {
      hasAutoMoney = true;
      autoMoney_ = value;
    }
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasItemId) {
        // For example, ItemId 5, StrengthCount 10 and AutoMoney 0 all set give 2 + 2 + 2 = 6
        // bytes. Without AutoMoney set, the size is 4.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasStrengthCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, StrengthCount);
      }
      if (HasAutoMoney) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, AutoMoney);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the cache; writing itself does not use the returned size.
      int _ = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasStrengthCount) {
        output.WriteInt32(2, StrengthCount);
      }
      if (HasAutoMoney) {
        output.WriteInt32(3, AutoMoney);
      }
    }
    
    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipStrength)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGEquipStrength _this = (CGEquipStrength)_base;
      
      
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
          // Tag 16 is (2 << 3) | 0, the StrengthCount varint.
          case 16: {
            _this.StrengthCount = input.ReadInt32();
            break;
          }
          // Tag 24 is (3 << 3) | 0, the AutoMoney varint.
          case 24: {
            _this.AutoMoney = input.ReadInt32();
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
