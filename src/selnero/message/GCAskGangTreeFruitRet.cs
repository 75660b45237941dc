/*
 * Encodes and decodes a single optional int32 RetCode as field 1. The field is written only once
 * it has been set, and the encoded size is cached after the first computation.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGangTreeFruitRet : global::PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Separates a RetCode explicitly set to 0 from one that was never set.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // A RetCode of 1 costs a tag byte plus a value byte, 2 in all, and an unset RetCode adds
        // nothing.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskGangTreeFruitRet result = (GCAskGangTreeFruitRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          // Tag 8 is field 1 (1 * 8) with varint wire type 0.
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        return true;
    }
    #endregion
  }
}
