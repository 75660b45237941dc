/*
 * Holds an optional int32 result code and an optional int32 FabaoId, fields 1 and 2, and moves
 * them to and from protocol buffers bytes. Presence flags set by the setters decide what
 * SerializedSize counts and what WriteTo writes. The size is computed once and reused, and
 * MergeFrom loads tags into the given instance until the input ends.
 */
namespace selnero.message {
  #region 展示法宝结果![GC->GW](MSG_GCFabaoShowRet)
  [System.Serializable]
  public class GCFabaoShowRet : PacketDistributed {
    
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
    
    public const int fabaoIdFieldNumber = 2;
    private bool hasFabaoId;
    private int fabaoId_ = 0;
    public bool HasFabaoId {
      get { return hasFabaoId; }
    }
    public int FabaoId {
      get { return fabaoId_; }
      set { SetFabaoId(value); }
    }
    public void SetFabaoId(int value) {
      hasFabaoId = true;
      fabaoId_ = value;
    }

    /// <summary>
    /// The first computed size is kept for the life of the instance, so all setters should run
    /// before the first SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasFabaoId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FabaoId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
      if (HasFabaoId) {
        output.WriteInt32(2, FabaoId);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCFabaoShowRet _this = (GCFabaoShowRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          // Tag 8 is field 1 and tag 16 is field 2, both varints. A RetCode of -1 arrives as a
          // ten-byte varint and still decodes to -1.
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            _this.FabaoId = input.ReadInt32();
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
