/*
 * Holds three optional int32 values, fields 1 to 3, and encodes or decodes them in protocol
 * buffers form. Each setter flips a has flag that SerializedSize and WriteTo both consult, in the
 * same field order, so only set fields reach the wire. MergeFrom walks the input tags and routes
 * each one to its setter.
 */
namespace selnero.message {
  #region 进入随机副本
  [System.Serializable]
  public class GCEnterRandCopy : PacketDistributed {
    
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    private int playerId_ = 0;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    
    public const int npcIdFieldNumber = 2;
    private bool hasNpcId;
    private int npcId_ = 0;
    public bool HasNpcId {
      get { return hasNpcId; }
    }
    public int NpcId {
      get { return npcId_; }
      set { SetNpcId(value); }
    }
    public void SetNpcId(int value) {
      hasNpcId = true;
      npcId_ = value;
    }
    
    public const int sceneIdFieldNumber = 3;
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

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // Each present field costs one tag byte plus its varint. With PlayerId 5, NpcId 300 and
      // SceneId unset, the total is (1+1)+(1+2)=5 bytes. A negative value takes ten varint bytes,
      // so PlayerId -1 alone gives 11.
      size = 0;
      if (HasPlayerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasNpcId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, NpcId);
      }
      if (HasSceneId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, SceneId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      } //if
      if (HasNpcId) {
        output.WriteInt32(2, NpcId);
      } //if
      if (HasSceneId) {
        output.WriteInt32(3, SceneId);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      // _base must be a GCEnterRandCopy or the cast throws InvalidCastException. Values already in
      // it stay unless the stream carries the same field again, in which case the later value
      // wins.
      GCEnterRandCopy _this = (GCEnterRandCopy)_base;
      // Tags combine the field number and wire type 0 as number*8, giving 8, 16 and 24 here.
      // ReadTag yields 0 at the end of input, which ends the loop and returns the filled instance.
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            _this.NpcId = input.ReadInt32();
            break;
          } //case 16
          case 24: {
            _this.SceneId = input.ReadInt32();
            break;
          } //case 24
        }
      }
    } //MergeFrom
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
}
