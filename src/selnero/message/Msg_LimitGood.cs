/*
 * Holds a seven-field protocol buffer message of 32-bit integers and converts it to and from the
 * wire format for the PacketDistributed base. Each setter stores a value and raises its has-flag,
 * and SerializedSize and WriteTo include only flagged fields, in field-number order. MergeFrom
 * decodes tags into an existing object through the same setters, so whatever it reads counts as
 * set. The computed size is cached in memoizedSerializedSize.
 */
#pragma warning disable 1591,612
#region Designer generated code

using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  /// <summary>
  /// Every field is an int32 varint with wire type 0, so each tag is simply fieldNumber * 8.
  /// </summary>
  [global::System.SerializableAttribute]
  public class Msg_LimitGood : PacketDistributed
  {
    #region Fields
    #region goodId

    public const int goodIdFieldNumber = 1;
    private bool hasGoodId;
    public bool HasGoodId {
      get { return hasGoodId; }
    }

    private int goodId_ = 0;

    public int GoodId {
      get { return goodId_; }
      set { SetGoodId(value); }
    }
    public void SetGoodId(int value) {
      hasGoodId = true;
      goodId_ = value;
    }

    #endregion

    #region tempId

    public const int tempIdFieldNumber = 2;
    private bool hasTempId;
    public bool HasTempId {
      get { return hasTempId; }
    }

    private int tempId_ = 0;

    public int TempId {
      get { return tempId_; }
      set { SetTempId(value); }
    }
    public void SetTempId(int value) {
      hasTempId = true;
      tempId_ = value;
    }

    #endregion

    #region count

    public const int countFieldNumber = 3;
    private bool hasCount;
    public bool HasCount {
      get { return hasCount; }
    }

    /// <summary>
    /// Count is just field 3 here; it is tied to no collection and holds whatever value the setter
    /// was given.
    /// </summary>
    private int count_ = 0;

    public int Count {
      get { return count_; }
      set { SetCount(value); }
    }
    public void SetCount(int value) {
      hasCount = true;
      count_ = value;
    }

    #endregion

    #region oldMoney

    public const int oldMoneyFieldNumber = 4;
    private bool hasOldMoney;
    public bool HasOldMoney {
      get { return hasOldMoney; }
    }

    private int oldMoney_ = 0;

    public int OldMoney {
      get { return oldMoney_; }
      set { SetOldMoney(value); }
    }
    public void SetOldMoney(int value) {
      hasOldMoney = true;
      oldMoney_ = value;
    }

    #endregion

    #region curMoney

    public const int curMoneyFieldNumber = 5;
    private bool hasCurMoney;
    public bool HasCurMoney {
      get { return hasCurMoney; }
    }

    private int curMoney_ = 0;

    public int CurMoney {
      get { return curMoney_; }
      set { SetCurMoney(value); }
    }
    public void SetCurMoney(int value) {
      hasCurMoney = true;
      curMoney_ = value;
    }

    #endregion

    #region curCollectNum

    public const int curCollectNumFieldNumber = 6;
    private bool hasCurCollectNum;
    public bool HasCurCollectNum {
      get { return hasCurCollectNum; }
    }

    private int curCollectNum_ = 0;

    public int CurCollectNum {
      get { return curCollectNum_; }
      set { SetCurCollectNum(value); }
    }
    public void SetCurCollectNum(int value) {
      hasCurCollectNum = true;
      curCollectNum_ = value;
    }

    #endregion

    #region limitCollectNum

    public const int limitCollectNumFieldNumber = 7;
    private bool hasLimitCollectNum;
    public bool HasLimitCollectNum {
      get { return hasLimitCollectNum; }
    }

    /// <summary>
    /// Nothing in this type compares CurCollectNum with LimitCollectNum or OldMoney with CurMoney;
    /// each is stored, sized and sent on its own.
    /// </summary>
    private int limitCollectNum_ = 0;

    public int LimitCollectNum {
      get { return limitCollectNum_; }
      set { SetLimitCollectNum(value); }
    }
    public void SetLimitCollectNum(int value) {
      hasLimitCollectNum = true;
      limitCollectNum_ = value;
    }

    #endregion

    #endregion

    /// <summary>
    /// -1 means not yet computed; once a size is stored, SerializedSize returns it directly.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {

        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasGoodId) {
          // Each field is a tag plus a varint. A GoodId of 1000 needs two value bytes, 3 in all,
          // and a negative value is sign-extended to ten bytes, 11 in all.
          size += CodedOutputStream.ComputeInt32Size(1, GoodId);
        }
        if (HasTempId) {
          size += CodedOutputStream.ComputeInt32Size(2, TempId);
        }
        if (HasCount) {
          size += CodedOutputStream.ComputeInt32Size(3, Count);
        }
        if (HasOldMoney) {
          size += CodedOutputStream.ComputeInt32Size(4, OldMoney);
        }
        if (HasCurMoney) {
          size += CodedOutputStream.ComputeInt32Size(5, CurMoney);
        }
        if (HasCurCollectNum) {
          size += CodedOutputStream.ComputeInt32Size(6, CurCollectNum);
        }
        if (HasLimitCollectNum) {
          size += CodedOutputStream.ComputeInt32Size(7, LimitCollectNum);
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Uses the same has-flag tests as SerializedSize, so exactly the counted fields are written,
    /// field 1 first.
    /// </summary>
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGoodId) {
        output.WriteInt32(1, GoodId);
      }
      if (HasTempId) {
        output.WriteInt32(2, TempId);
      }
      if (HasCount) {
        output.WriteInt32(3, Count);
      }
      if (HasOldMoney) {
        output.WriteInt32(4, OldMoney);
      }
      if (HasCurMoney) {
        output.WriteInt32(5, CurMoney);
      }
      if (HasCurCollectNum) {
        output.WriteInt32(6, CurCollectNum);
      }
      if (HasLimitCollectNum) {
        output.WriteInt32(7, LimitCollectNum);
      }
    }


      public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
        // The cast throws InvalidCastException if _base is not a Msg_LimitGood. The loop returns
        // the object when ReadTag gives 0 at end of input.
        Msg_LimitGood self = (Msg_LimitGood)_base;
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return self;
            }
            case 8: {
              // Setting through the property raises HasGoodId. If tag 8 occurs twice the second
              // read wins, and fields missing from the input keep their earlier values.
              self.GoodId = input.ReadInt32();
              break;
            }
            case 16: {
              self.TempId = input.ReadInt32();
              break;
            }
            case 24: {
              self.Count = input.ReadInt32();
              break;
            }
            case 32: {
              self.OldMoney = input.ReadInt32();
              break;
            }
            case 40: {
              self.CurMoney = input.ReadInt32();
              break;
            }
            case 48: {
              self.CurCollectNum = input.ReadInt32();
              break;
            }
            case 56: {
              self.LimitCollectNum = input.ReadInt32();
              break;
            }
          }
        }
      }

      /// <summary>
      /// No field is required, so every instance is reported as initialized.
      /// </summary>
      public override bool IsInitialized() {
          return true;
      }
  }

}

#endregion Designer generated code
