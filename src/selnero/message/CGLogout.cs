/*
 * Carries four optional int32 fields, PlayerId, SceneId, CurHp and SwitchRole, as protobuf fields
 * 1 to 4 of a PacketDistributed message. Setters flag presence, and only flagged fields are
 * counted by SerializedSize, written by WriteTo in field-number order, or overwritten by
 * MergeFrom. MergeFrom works on the instance it is given and returns it when ReadTag signals end
 * of input.
 */
using System;
using Google.ProtocolBuffers;
namespace selnero.message{
  [global::System.Serializable]
  public class CGLogout : PacketDistributed {
        #region "Defines"
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Becomes true only through SetPlayerId, so PlayerId is sent once assigned, even when it is
    /// assigned 0.
    /// </summary>
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    } 
    private int playerId_ = 0;
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    public bool HasSceneId {
      get { return hasSceneId; }
    } 
    private int sceneId_ = 0;
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
      hasSceneId = true;
      sceneId_ = value;
    }
    public const int curHpFieldNumber = 3;
    private bool hasCurHp;
    public bool HasCurHp {
      get { return hasCurHp; }
    } 
    private int curHp_ = 0;
    public int CurHp {
      get { return curHp_; }
      set { SetCurHp(value); }
    }
    public void SetCurHp(int value) {
      hasCurHp = true;
      curHp_ = value;
    }
    public const int switchRoleFieldNumber = 4;
    private bool hasSwitchRole;
    public bool HasSwitchRole {
      get { return hasSwitchRole; }
    } 
    private int switchRole_ = 0;
    public int SwitchRole {
      get { return switchRole_; }
      set { SetSwitchRole(value); }
    }
    public void SetSwitchRole(int value) {
      hasSwitchRole = true;
      switchRole_ = value;
    }
    #endregion
    #region Serializable Methods
    /// <summary>
    /// Holds the size computed on the first SerializedSize call; minus one means none has been
    /// computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasSceneId) {
        size += CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      if (HasCurHp) {
        size += CodedOutputStream.ComputeInt32Size(3, CurHp);
      }
      if (HasSwitchRole) {
        // Example: PlayerId = 5, SceneId = 1001, CurHp = 20000 and SwitchRole = 1 give 2 + 3 + 4 +
        // 2 = 11 bytes, each being 1 tag byte plus the varint length.
        size += CodedOutputStream.ComputeInt32Size(4, SwitchRole);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      }
      if (HasCurHp) {
        output.WriteInt32(3, CurHp);
      }
      if (HasSwitchRole) {
        output.WriteInt32(4, SwitchRole);
      }
    }
    /// <summary>
    /// Decodes into the given instance after a cast; fields not in the input keep their values, and
    /// a field read twice keeps the last one.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      CGLogout result = (CGLogout)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch(tag) {
          case 0: {
            return result;
          }
          
          case 8:
          {
            result.PlayerId = input.ReadInt32();
            break;
          }
          
          case 16:
          {
            result.SceneId = input.ReadInt32();
            break;
          }
          
          case 24:
          {
            result.CurHp = input.ReadInt32();
            break;
          }
          
          // Tag 32 is (4 << 3) | 0, field 4 with the varint wire type.
          case 32:
          {
            result.SwitchRole = input.ReadInt32();
            break;
          }
          
        }
      }
    }
    /// <summary>
    /// No field is required, so any mix of set and unset fields passes.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion

  }
}
