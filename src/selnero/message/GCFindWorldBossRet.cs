/*
 * Holds an optional int32 result code and an optional int32 scene id, fields 1 and 2, in protocol
 * buffers form. SerializedSize sums the tag and varint bytes for each present field and stores the
 * total, and WriteTo writes the same fields in the same order. MergeFrom decodes tags 8 and 16
 * into the instance given as _base.
 */
namespace selnero.message {
  #region 数据包:gc回复寻找世界BOSS[GC->GW]((MSG_GCFindWorldBossRet))
  [System.Serializable]
  public class GCFindWorldBossRet : PacketDistributed {
    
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
    
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    private int sceneId_ = 0;
    public bool HasSceneId {
      get { return hasSceneId; }
    }
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
      hasSceneId = true;
      sceneId_ = value;
    }

    /// <summary>
    /// Holds -1 until the first SerializedSize call and the computed total from then on. WriteTo
    /// also fills it, since it calls SerializedSize first.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSceneId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      } //if
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      } //if
    } //WriteTo
    /// <summary>
    /// _base is cast, not copied, so the object handed in is the one that is filled and returned.
    /// An object of another packet type makes the cast throw.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCFindWorldBossRet _this = (GCFindWorldBossRet)_base;
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            _this.SceneId = input.ReadInt32();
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
