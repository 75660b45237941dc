/*
 * Holds six optional protocol buffer fields, five int32 values and one int64 (UserId, field 5),
 * each with a presence flag set only by its setter, and converts them to and from wire format.
 * SerializedSize sums the present fields and caches the result, WriteTo emits present fields in
 * field-number order after filling that cache, and MergeFrom fills a caller-supplied instance from
 * a stream until ReadTag returns 0.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message
{
   #region Messages
  /// <summary>
  /// Contains only varint fields, so each present field costs one tag byte plus 1 to 10 value
  /// bytes.
  /// </summary>
  [global::System.Serializable]
  public class GCGiveMoney : PacketDistributed {
    public const int optFlgFieldNumber = 1;
    /// <summary>
    /// A set field is written even if its value is 0, since this flag, not the value, decides.
    /// </summary>
    private bool hasOptFlg;
    private int optFlg_ = 0;
    public bool HasOptFlg {
      get { return hasOptFlg; }
    }
    public int OptFlg {
      get { return optFlg_; }
      set { SetOptFlg(value); }
    }
    public void SetOptFlg(int value) {
      hasOptFlg = true;
      optFlg_ = value;
    }

    public const int nowAttrFieldNumber = 2;
    private bool hasNowAttr;
    private int nowAttr_ = 0;
    public bool HasNowAttr {
      get { return hasNowAttr; }
    }
    public int NowAttr {
      get { return nowAttr_; }
      set { SetNowAttr(value); }
    }
    public void SetNowAttr(int value) {
      hasNowAttr = true;
      nowAttr_ = value;
    }

    public const int maxAttrFieldNumber = 3;
    private bool hasMaxAttr;
    private int maxAttr_ = 0;
    public bool HasMaxAttr {
      get { return hasMaxAttr; }
    }
    public int MaxAttr {
      get { return maxAttr_; }
      set { SetMaxAttr(value); }
    }
    public void SetMaxAttr(int value) {
      hasMaxAttr = true;
      maxAttr_ = value;
    }

    public const int gangMoneyFieldNumber = 4;
    private bool hasGangMoney;
    private int gangMoney_ = 0;
    public bool HasGangMoney {
      get { return hasGangMoney; }
    }
    public int GangMoney {
      get { return gangMoney_; }
      set { SetGangMoney(value); }
    }
    public void SetGangMoney(int value) {
      hasGangMoney = true;
      gangMoney_ = value;
    }

    public const int userIdFieldNumber = 5;
    private bool hasUserId;
    /// <summary>
    /// The only 64-bit field here; it is sized with ComputeInt64Size, written with WriteInt64 and
    /// read with ReadInt64 to keep its full range.
    /// </summary>
    private long userId_ = 0L;
    public bool HasUserId {
      get { return hasUserId; }
    }
    public long UserId {
      get { return userId_; }
      set { SetUserId(value); }
    }
    public void SetUserId(long value) {
      hasUserId = true;
      userId_ = value;
    }

    public const int gangDonateCountFieldNumber = 6;
    private bool hasGangDonateCount;
    private int gangDonateCount_ = 0;
    public bool HasGangDonateCount {
      get { return hasGangDonateCount; }
    }
    public int GangDonateCount {
      get { return gangDonateCount_; }
      set { SetGangDonateCount(value); }
    }
    public void SetGangDonateCount(int value) {
      hasGangDonateCount = true;
      gangDonateCount_ = value;
    }
    
    /// <summary>
    /// -1 means not computed; after the first call the cached total is returned even if fields
    /// change later, so they must be set before SerializedSize or WriteTo runs.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasOptFlg) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      if (HasNowAttr) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, NowAttr);
      }
      if (HasMaxAttr) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MaxAttr);
      }
      if (HasGangMoney) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, GangMoney);
      }
      // A UserId of 300 encodes as a 2-byte varint, so field 5 adds 1 + 2 = 3 bytes.
      if (HasUserId) {
        size += pb::CodedOutputStream.ComputeInt64Size(5, UserId);
      }
      if (HasGangDonateCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, GangDonateCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before writing.
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
      if (HasNowAttr) {
        output.WriteInt32(2, NowAttr);
      }
      if (HasMaxAttr) {
        output.WriteInt32(3, MaxAttr);
      }
      if (HasGangMoney) {
        output.WriteInt32(4, GangMoney);
      }
      if (HasUserId) {
        output.WriteInt64(5, UserId);
      }
      if (HasGangDonateCount) {
        output.WriteInt32(6, GangDonateCount);
      }
    }

    /// <summary>
    /// _base must be a GCGiveMoney; tags 8 to 48 in steps of 8 are fields 1 to 6 as varints (n
    /// &lt;&lt; 3), and a later value for the same field overwrites the earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGiveMoney result_ = (GCGiveMoney)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result_;
          }
          default: {
            break;
          }
          case 8: {
            result_.OptFlg = input.ReadInt32();
            break;
          }
          case 16: {
            result_.NowAttr = input.ReadInt32();
            break;
          }
          case 24: {
            result_.MaxAttr = input.ReadInt32();
            break;
          }
          case 32: {
            result_.GangMoney = input.ReadInt32();
            break;
          }
          case 40: {
            result_.UserId = input.ReadInt64();
            break;
          }
          case 48: {
            result_.GangDonateCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No required or nested fields, so initialization always succeeds.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }
  #endregion
}
