/*
 * Holds an optional int32 result code and an optional int32 title id, fields 1 and 2, with
 * protocol buffers encoding and decoding. The setters record presence, SerializedSize adds the
 * cost of present fields and caches it, and WriteTo emits them in field order. MergeFrom
 * dispatches tags 8 and 16 to the setters until it reads tag 0.
 */
namespace selnero.message {
  #region 装备称号结果[GC->GW](MSG_GCEquipTitleRet)
  [System.Serializable]
  public class GCEquipTitleRet : PacketDistributed {
    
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
    
    public const int titleIdFieldNumber = 2;
    private bool hasTitleId;
    private int titleId_ = 0;
    public bool HasTitleId {
      get { return hasTitleId; }
    }
    public int TitleId {
      get { return titleId_; }
      set { SetTitleId(value); }
    }
    public void SetTitleId(int value) {
      hasTitleId = true;
      titleId_ = value;
    }

    /// <summary>
    /// SerializedSize and WriteTo share this cache. It is filled on first use and the setters do
    /// not clear it, so set both fields before sizing or writing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // For example, RetCode 1 and TitleId 200 give (1+1)+(1+2)=5 bytes, since 200 needs two
      // varint bytes.
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasTitleId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, TitleId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
      if (HasTitleId) {
        output.WriteInt32(2, TitleId);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCEquipTitleRet _this = (GCEquipTitleRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            _this.TitleId = input.ReadInt32();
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
