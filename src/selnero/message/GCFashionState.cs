/*
 * Carries an optional int32 player id and an optional int32 fashion id as protocol buffers fields
 * 1 and 2. Setters mark each field present, and SerializedSize and WriteTo visit the fields in the
 * same order and skip absent ones. MergeFrom reads the stream into the instance passed in.
 */
namespace selnero.message {
  #region 他人转生/时装状态更新[GC->GW](MSG_GCFashionState)
  [System.Serializable]
  public class GCFashionState : PacketDistributed {
    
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
    /// <summary>
    /// Presence is one-way: no member clears the flag, so once it is set, field 1 is always
    /// written, even when the value is 0.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    
    public const int fashionIdFieldNumber = 2;
    private bool hasFashionId;
    private int fashionId_ = 0;
    public bool HasFashionId {
      get { return hasFashionId; }
    }
    public int FashionId {
      get { return fashionId_; }
      set { SetFashionId(value); }
    }
    public void SetFashionId(int value) {
      hasFashionId = true;
      fashionId_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      // For example, PlayerId 100000 needs a three-byte varint, so with FashionId 7 the total is
      // (1+3)+(1+1)=6 bytes.
      size = 0;
      if (HasPlayerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasFashionId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FashionId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      } //if
      if (HasFashionId) {
        output.WriteInt32(2, FashionId);
      } //if
    } //WriteTo
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCFashionState _this = (GCFashionState)_base;
      // The loop ends only when ReadTag returns 0 at the end of input.
      for (uint tag = input.ReadTag(); ; tag = input.ReadTag()) {
        switch(tag) {
          case 0:
            return _this;
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          } //case 8
          case 16: {
            _this.FashionId = input.ReadInt32();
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
