/*
 * Encodes and decodes three optional int32 fields, RetCode (1), GangTreePoint (2) and
 * GangTreeFruit (3), as varints in protocol buffer wire format. Each has a has-flag that is raised
 * by its setter or by MergeFrom. Only flagged fields are counted by SerializedSize and written by
 * WriteTo, in field-number order. The total is cached, so the fields are expected to be set before
 * the first size or write call.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskGangTreePointInfoRet : global::PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Lets an explicit 0 be written, while a field never set is left out.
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
    
    public const int gangTreePointFieldNumber = 2;
    private bool hasGangTreePoint;
    private int gangTreePoint_ = 0;
    public bool HasGangTreePoint {
      get { return hasGangTreePoint; }
    }
    public int GangTreePoint {
      get { return gangTreePoint_; }
      set { SetGangTreePoint(value); }
    }
    public void SetGangTreePoint(int value) {
      hasGangTreePoint = true;
      gangTreePoint_ = value;
    }
    
    public const int gangTreeFruitFieldNumber = 3;
    private bool hasGangTreeFruit;
    private int gangTreeFruit_ = 0;
    public bool HasGangTreeFruit {
      get { return hasGangTreeFruit; }
    }
    public int GangTreeFruit {
      get { return gangTreeFruit_; }
      set { SetGangTreeFruit(value); }
    }
    public void SetGangTreeFruit(int value) {
      hasGangTreeFruit = true;
      gangTreeFruit_ = value;
    }

    /// <summary>
    /// -1 means the size is still to be computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Each present field costs a one-byte tag plus a varint: with RetCode 0, GangTreePoint 150
        // and no fruit set, the total is 2 + 3 = 5.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasGangTreePoint) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, GangTreePoint);
      }
      if (HasGangTreeFruit) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, GangTreeFruit);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // Fields are written in ascending field-number order, the same order SerializedSize counts
      // them.
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasGangTreePoint) {
        output.WriteInt32(2, GangTreePoint);
      }
      if (HasGangTreeFruit) {
        output.WriteInt32(3, GangTreeFruit);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskGangTreePointInfoRet result = (GCAskGangTreePointInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints (number * 8 + 0).
        switch (tag) {
          case 0: {
            return result;
          }
          case 8: {
            // The setter raises the has-flag, so a decoded 0 is kept on re-encoding.
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.GangTreePoint = input.ReadInt32();
            break;
          }
          case 24: {
            result.GangTreeFruit = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// All fields are scalars, so the check always passes.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        return true;
    }
    #endregion
  }
}
