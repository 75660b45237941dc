/*
 * Encodes and decodes five optional int32 fields as varints in protocol buffer wire format:
 * RetCode (1), Day (2), Sort (3), GoodId (4) and CurCount (5). Each setter records a has-flag, and
 * only flagged fields are counted by SerializedSize and written by WriteTo, in field-number order.
 * MergeFrom reads tags into a given instance until tag 0 and overwrites any field it meets. The
 * size is cached on first computation, so every field is expected to be set before then.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskLimitGoodRet : global::PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// The has-flag makes an explicit 0 distinct from an absent field.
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
    
    public const int dayFieldNumber = 2;
    private bool hasDay;
    private int day_ = 0;
    public bool HasDay {
      get { return hasDay; }
    }
    public int Day {
      get { return day_; }
      set { SetDay(value); }
    }
    public void SetDay(int value) {
      hasDay = true;
      day_ = value;
    }
    
    public const int sortFieldNumber = 3;
    private bool hasSort;
    private int sort_ = 0;
    public bool HasSort {
      get { return hasSort; }
    }
    public int Sort {
      get { return sort_; }
      set { SetSort(value); }
    }
    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }
    
    public const int goodIdFieldNumber = 4;
    private bool hasGoodId;
    private int goodId_ = 0;
    public bool HasGoodId {
      get { return hasGoodId; }
    }
    public int GoodId {
      get { return goodId_; }
      set { SetGoodId(value); }
    }
    public void SetGoodId(int value) {
      hasGoodId = true;
      goodId_ = value;
    }
    
    public const int curCountFieldNumber = 5;
    private bool hasCurCount;
    private int curCount_ = 0;
    public bool HasCurCount {
      get { return hasCurCount; }
    }
    public int CurCount {
      get { return curCount_; }
      set { SetCurCount(value); }
    }
    public void SetCurCount(int value) {
      hasCurCount = true;
      curCount_ = value;
    }

    /// <summary>
    /// -1 stands for a size not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Each flagged field adds a one-byte tag and its varint: Day = 7 adds 2, and GoodId = 1000
        // adds 1 + 2 = 3, so those two alone total 5.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasDay) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Day);
      }
      if (HasSort) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, Sort);
      }
      if (HasGoodId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, GoodId);
      }
      if (HasCurCount) {
        // A negative CurCount is sign-extended to a 10-byte varint, so the field takes 11 bytes.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, CurCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // The write order matches the counting order in SerializedSize.
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasDay) {
        output.WriteInt32(2, Day);
      }
      if (HasSort) {
        output.WriteInt32(3, Sort);
      }
      if (HasGoodId) {
        output.WriteInt32(4, GoodId);
      }
      if (HasCurCount) {
        output.WriteInt32(5, CurCount);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskLimitGoodRet result = (GCAskLimitGoodRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 8, 16, 24, 32 and 40 are fields 1 to 5 with varint wire type (number * 8 + 0).
        switch (tag) {
          case 0: {
            return result;
          }
          case 8: {
            // Setting through the property raises the has-flag, so a decoded 0 is kept.
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.Day = input.ReadInt32();
            break;
          }
          case 24: {
            result.Sort = input.ReadInt32();
            break;
          }
          case 32: {
            // A repeated GoodId tag leaves the last value read.
            result.GoodId = input.ReadInt32();
            break;
          }
          case 40: {
            result.CurCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// Only scalar fields exist, so this always returns true.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        return true;
    }
    #endregion
  }
}
