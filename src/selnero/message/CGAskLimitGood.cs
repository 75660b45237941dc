/*
 * Carries two optional int32 values: Day as field 1 and GoodId as field 2. Each has a flag that
 * its setter raises. SerializedSize and WriteTo emit only the flagged fields, in field-number
 * order, so a field set explicitly to 0 is still sent, while a field never set is left out.
 * MergeFrom decodes varint tags 8 and 16 through the same setters on the instance it receives,
 * until ReadTag returns 0. Set all fields before the first SerializedSize call, because its result
 * is cached and the setters do not clear it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [Serializable]
  public class CGAskLimitGood : PacketDistributed {

    #region Extension registration
    #endregion
    #region Static variables
    #endregion
    #region Non-static methods
    #endregion
    #region Proto tags

    public const int dayFieldNumber = 1;
    public const int goodIdFieldNumber = 2;
    #endregion

    #region Fields

    #endregion

    #region Properties

    private bool hasDay;

    public bool HasDay {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasDay; }
    }
    
    /// <summary>
    /// 请求的 天数
    /// </summary>
    public int Day {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return day_; }
      set { SetDay(value); }
    }
    
    /// <summary>
    /// 请求的 天数
    /// </summary>
    public void SetDay(int value) {
      // Once raised, the flag stays true; nothing in this class lowers it.
      hasDay = true;
      day_ = value;
    }

    private int day_ = 0;
    private bool hasGoodId;

    public bool HasGoodId {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return hasGoodId; }
    }
    
    public int GoodId {
      [System.Diagnostics.DebuggerNonUserCodeAttribute()]
      get { return goodId_; }
      set { SetGoodId(value); }
    }
    
    public void SetGoodId(int value) {
      hasGoodId = true;
      goodId_ = value;
    }

    private int goodId_ = 0;
    #endregion

    #region Methods

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
   
        size = 0;
        if (HasDay) {
          // Example: Day = 7 costs one tag byte plus one value byte, 2 in all. A negative int32 is
          // sign-extended to a 10-byte varint, so Day = -1 costs 11.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Day);
        }
        if (HasGoodId) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, GoodId);
        }

        memoizedSerializedSize = size;
        return size;
    }
    private int memoizedSerializedSize = -1;

    public override void WriteTo(pb::CodedOutputStream output) {
      // The result is discarded; the call only fills the size cache.
      int size = this.SerializedSize();
      if (HasDay) {
        output.WriteInt32(1, Day);
      }
      if (HasGoodId) {
        output.WriteInt32(2, GoodId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAskLimitGood _typed = (CGAskLimitGood)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _typed;
          }
          // 8 is (1 << 3) | 0, meaning field 1 with varint wire type. If the tag repeats, the
          // later value overwrites the earlier one.
          case 8: {
              _typed.Day = input.ReadInt32();
            break;
          }
          case 16: {
              _typed.GoodId = input.ReadInt32();
            break;
          }
        }
      }
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool IsInitialized() {
        return true;
    }
    #endregion
  }
  #region Extensions
  #endregion
}
