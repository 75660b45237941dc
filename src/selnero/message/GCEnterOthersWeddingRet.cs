/*
 * Wraps one optional int32 result code, field 1, for protocol buffers encoding and decoding.
 * Callers set RetCode, SerializedSize sums the bytes of present fields once and keeps the result,
 * and WriteTo writes those fields after forcing that sum. MergeFrom reads tags into the instance
 * passed as _base until the stream returns tag 0.
 */
namespace selnero.message {
  #region 婚宴中, 这是来参加别人的婚宴了[GC->GW]((MSG_GCEnterOthersWeddingRet))
  [System.Serializable]
  public class GCEnterOthersWeddingRet : PacketDistributed {
    
    public const int retCodeFieldNumber = 1;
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

    /// <summary>
    /// -1 marks the size as not yet computed. The setters never reset it, so RetCode has to be
    /// final before the first SerializedSize or WriteTo call.
    /// </summary>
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
      GCEnterOthersWeddingRet _this = (GCEnterOthersWeddingRet)_base;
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
