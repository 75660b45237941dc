/*
 * Carries the result of removing a treasure item as optional protocol buffer fields 1 and 2: a
 * result code and the 64-bit guid of that item. Each setter flags its field present.
 * SerializedSize sums and caches the flagged fields, and WriteTo emits them in field order.
 * MergeFrom loops over tags until the input ends and overwrites values when a field repeats.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  [global::System.Serializable]
  public class GCTakeOffTreasure : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int treasureGuidFieldNumber = 2;
    private bool hasTreasureGuid;
    #region "GCTakeOffTreasure::DotnetIf.ZalrofenIf.Macro.Define.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public bool HasTreasureGuid {
      get { return hasTreasureGuid; }
    }
    public long TreasureGuid {
      get { return treasureGuid_; }
      set { SetTreasureGuid(value); }
    }
    /// <summary>
    /// A guid of 0 set here is still flagged and sent, unlike the untouched default.
    /// </summary>
    public void SetTreasureGuid(long value) {
      hasTreasureGuid = true;
      treasureGuid_ = value;
    }
    #endregion
    #region "GCTakeOffTreasure::ZalroFen.CustomProperty.cs.Property.define"
    /// <summary>
    /// 返回码，RET_OK为成功
    /// </summary>
    private int retCode_ = (int)0;
    private long treasureGuid_ = (long)0;
    #endregion

    #region "GCTakeOffTreasure::DotnetIf.ZalrofenIf.Macro.Define.cs.Func.define"
    /// <summary>
    /// Example: RetCode 0 and guid 1,000,000 cost 2 plus 1 + 3 bytes, so 6. Guids near the int64
    /// limit take up to 10 value bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasTreasureGuid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, TreasureGuid);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasTreasureGuid) {
        output.WriteInt64(2, TreasureGuid);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCTakeOffTreasure _this = (GCTakeOffTreasure)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            //异常。应该执行结束
            return _this;
          }
          //Case.GCTakeOffTreasure::RetCode
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          //Case.GCTakeOffTreasure::TreasureGuid
          case 16: {
            // Tag 16 is field 2 as a varint, read back as int64 to keep the full guid range.
            _this.TreasureGuid = input.ReadInt64();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // No field is required, so the message is always considered initialized.
      return true;
    }
    private int memoizedSerializedSize = -1;
    #endregion
  }
}
