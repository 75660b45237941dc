/*
 * Encodes and decodes two optional int32 fields, IsInTime (field 1) and IsHasNum (field 2), as
 * varints. Each field is written only when its has-flag is set by a setter or by MergeFrom. The
 * encoded size is computed once and cached, so both fields are expected to be set before the first
 * SerializedSize or WriteTo call.
 */
namespace selnero.message {
  [global::System.Serializable]
  public class GCAskExamStatusRet : global::PacketDistributed {
    public const int isInTimeFieldNumber = 1;
    /// <summary>
    /// Tells a field set to 0 apart from an absent one.
    /// </summary>
    private bool hasIsInTime;
    private int isInTime_ = 0;
    public bool HasIsInTime {
      get { return hasIsInTime; }
    }
    public int IsInTime {
      get { return isInTime_; }
      set { SetIsInTime(value); }
    }
    public void SetIsInTime(int value) {
      hasIsInTime = true;
      isInTime_ = value;
    }
    
    public const int isHasNumFieldNumber = 2;
    private bool hasIsHasNum;
    private int isHasNum_ = 0;
    public bool HasIsHasNum {
      get { return hasIsHasNum; }
    }
    public int IsHasNum {
      get { return isHasNum_; }
      set { SetIsHasNum(value); }
    }
    public void SetIsHasNum(int value) {
      hasIsHasNum = true;
      isHasNum_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasIsInTime) {
        // A one-byte tag plus a varint: a value of 1 adds 2 bytes, and a negative value adds 11.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, IsInTime);
      }
      if (HasIsHasNum) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, IsHasNum);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasIsInTime) {
        output.WriteInt32(1, IsInTime);
      }
      if (HasIsHasNum) {
        output.WriteInt32(2, IsHasNum);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCAskExamStatusRet result = (GCAskExamStatusRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        // Tag 8 is field 1 as a varint (1 * 8 + 0), and tag 16 is field 2 (2 * 8 + 0).
        switch (tag) {
          case 0: {
            return result;
          }
          case 8: {
            // The setter also raises the has-flag, so the field survives re-encoding even when it
            // is 0.
            result.IsInTime = input.ReadInt32();
            break;
          }
          case 16: {
            result.IsHasNum = input.ReadInt32();
            break;
          }
        }
      }
    }
    #region 添加初始化检查
    /// <summary>
    /// With no nested messages there is nothing to check, so the result is always true.
    /// </summary>
    public override bool IsInitialized() 
    {
        //需要检查的必选字段，每个最上层message的analysis产物上都需要有这个函数
        return true;
    }
    #endregion
  }
}
