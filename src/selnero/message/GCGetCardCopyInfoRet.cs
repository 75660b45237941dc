/*
 * Holds two optional int32 values, CopyId and Times, as protocol buffers fields 1 and 2. Setters
 * mark each field present, SerializedSize counts the present fields once and caches the sum, and
 * WriteTo writes them in field order. MergeFrom fills the given instance from the input.
 */
namespace selnero.message {
  #region 卡牌演武结果[GC->GW]((MSG_GCGetCardCopyInfoRet))
  [System.Serializable]
  public class GCGetCardCopyInfoRet : PacketDistributed {
    
    public const int copyIdFieldNumber = 1;
    private bool hasCopyId;
    private int copyId_ = 0;
    public bool HasCopyId {
      get { return hasCopyId; }
    }
    public int CopyId {
      get { return copyId_; }
      set { SetCopyId(value); }
    }
    public void SetCopyId(int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    
    public const int timesFieldNumber = 2;
    private bool hasTimes;
    private int times_ = 0;
    public bool HasTimes {
      get { return hasTimes; }
    }
    public int Times {
      get { return times_; }
      set { SetTimes(value); }
    }
    public void SetTimes(int value) {
      hasTimes = true;
      times_ = value;
    }

    /// <summary>
    /// The cached size is never cleared, so both setters need to run before the first
    /// SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // For example, CopyId 3 with Times unset gives 1+1=2 bytes. Setting Times to 0 explicitly
      // adds another 2, because presence, not the value, decides inclusion.
      if (HasCopyId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      if (HasTimes) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Times);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      } //if
      if (HasTimes) {
        output.WriteInt32(2, Times);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCGetCardCopyInfoRet _this = (GCGetCardCopyInfoRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.CopyId = input.ReadInt32();
            break;
          } //case 8
          // A second tag 16 overwrites Times; the values are not summed.
          case 16: {
            _this.Times = input.ReadInt32();
            break;
          } //case 16
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
}
