/*
 * Carries one optional int32 result code and converts it to and from the protocol buffers wire
 * format as field 1. The setter marks the field present, SerializedSize measures only present
 * fields and caches the total, WriteTo emits them, and MergeFrom fills an existing instance from a
 * stream until it reads the end tag.
 */
namespace selnero.message {
  #region 婚宴中, 也就是我主导的婚宴中，必须是我的婚宴！[GC->GW]((MSG_GCEnterMyWeddingRet))
  [System.Serializable]
  public class GCEnterMyWeddingRet : PacketDistributed {
    
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    /// <summary>
    /// The has flag, not the value, decides whether field 1 is sent. SetRetCode(0) still produces
    /// two bytes on the wire (one tag byte, one varint byte), while an untouched instance produces
    /// none.
    /// </summary>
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
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCEnterMyWeddingRet _this = (GCEnterMyWeddingRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
}
