/*
 * Carries three optional scalars: ItemId as int64 field 1, and AutoMoney and MinimumLevel as int32
 * fields 2 and 3. Every setter raises its own presence flag, and only flagged fields are measured
 * and written, in field-number order. SerializedSize stores its total in memoizedSerializedSize on
 * the first call and returns that thereafter, which WriteTo depends on by calling it first.
 * MergeFrom maps tags 8, 16 and 24 onto the setters of _base and returns at a 0 tag. IsInitialized
 * always returns true.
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
  public class CGEquipStar : PacketDistributed {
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

    public const int autoMoneyFieldNumber = 2;
    /// <summary>
    /// Separate from the value, so AutoMoney 0 can be sent explicitly or left out.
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

    public const int minimumLevelFieldNumber = 3;
    /// <summary>
    /// Unset by default; a default MinimumLevel of 0 is not sent until assigned.
    /// </summary>
    private bool hasMinimumLevel;
    public bool HasMinimumLevel {
      get { return hasMinimumLevel; }
    }
    private int minimumLevel_;
    public int MinimumLevel {
      get { return minimumLevel_; }
      set { SetMinimumLevel(value); }
    }
    public void SetMinimumLevel(int value) {
      hasMinimumLevel = true;
      minimumLevel_ = value;
    }
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasItemId) {
        // For example, ItemId 1000, AutoMoney 1 and MinimumLevel 50 give (1 + 2) + (1 + 1) + (1 +
        // 1) = 7 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasAutoMoney) {
        // A negative AutoMoney would be sign-extended to 10 varint bytes, 11 with the tag.
        size += pb::CodedOutputStream.ComputeInt32Size(2, AutoMoney);
      }
      if (HasMinimumLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MinimumLevel);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int _ = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasAutoMoney) {
        output.WriteInt32(2, AutoMoney);
      }
      if (HasMinimumLevel) {
        output.WriteInt32(3, MinimumLevel);
      }
    }

    // @@protoc_insertion_point(class_scope:selnero.message.CGEquipStar)
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGEquipStar _this = (CGEquipStar)_base;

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
          // Tag 16 is field 2 as a varint; a later duplicate overwrites the earlier value.
          case 16: {
            _this.AutoMoney = input.ReadInt32();
            break;
          }
          // Tag 24 is (3 << 3) | 0, field 3.
          case 24: {
            _this.MinimumLevel = input.ReadInt32();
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
