/*
 * Carries a return code, a scene id and a Cd value as a PacketDistributed message and converts it
 * to and from protocol buffer wire format. Each field has a presence flag set by its setter.
 * SerializedSize caches the summed size of present fields, WriteTo emits them in order 1 to 3, and
 * MergeFrom sets them on a supplied instance as their varint tags arrive until the input ends.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  [global::System.Serializable]
  public class GCWatchBattle : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Set only by SetRetCode or the RetCode setter. It controls whether field 1 is sized and
    /// written.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    private int sceneId_ = 0;
    public const int cdFieldNumber = 3;
    private bool hasCd;
    private int cd_ = 0;
    #endregion
    
    #region Constructors
    #endregion
    
    #region Properties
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
    
    public bool HasCd {
      get { return hasCd; }
    }
    public int Cd {
      get { return cd_; }
      set { SetCd(value); }
    }
    public void SetCd(int value) {
      hasCd = true;
      cd_ = value;
    }
    #endregion
    
    #region Methods
    /// <summary>
    /// -1 means not computed. Setters do not reset it, so every field must be set before the first
    /// SerializedSize or WriteTo call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // Each present field costs one tag byte plus its varint. RetCode 0, SceneId 200 and Cd 5
        // give 2 + 3 + 2 = 7 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      if (HasCd) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Cd);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      }
      if (HasCd) {
        output.WriteInt32(3, Cd);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCWatchBattle _value = (GCWatchBattle) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _value;
          }
          default: {
            break;
          }
          case 8: {
            // Tags 8, 16 and 24 are fields 1, 2 and 3 with varint wire type (field << 3). The
            // setters mark each field present.
            _value.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _value.SceneId = input.ReadInt32();
            break;
          }
          case 24: {
            _value.Cd = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    
    /// <summary>
    /// No field is required or nested, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
