using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply after creating a fight scene: a result code, the scene id and a cooldown value.
  /// </summary>
  [global::System.Serializable]
  public class GCCreatePKCopySceneRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    private int sceneId_ = 0;
    /// <summary>
    /// Field 3 encodes as tag 24 on the wire.
    /// </summary>
    public const int cdFieldNumber = 3;
    private bool hasCd;
    private int cd_ = 0;
    #endregion

    public bool HasRetCode {
      get {
        return hasRetCode;
      }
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
      get {
        return hasSceneId;
      }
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
      get {
        return hasCd;
      }
    }
    public int Cd {
      get { return cd_; }
      set { SetCd(value); }
    }
    public void SetCd(int value) {
      hasCd = true;
      cd_ = value;
    }

    /// <summary>
    /// The computed size is cached, and the setters do not reset it. Serialize only after all
    /// fields are final.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      // A negative Cd would take 11 bytes (1 tag + 10 varint bytes) because int32 is sign-extended
      // to 64 bits.
      if (HasCd) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Cd);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// The field order here must stay in step with SerializedSize so that the cached length matches
    /// the bytes emitted.
    /// </summary>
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

    /// <summary>
    /// Decodes into _base, which must be a GCCreatePKCopySceneRet. A repeated field keeps its last
    /// value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCCreatePKCopySceneRet _object = (GCCreatePKCopySceneRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 is returned at end of input and is the only way out of the loop.
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _object.SceneId = input.ReadInt32();
            break;
          }
          // 24 = field 3 × 8 + wire type 0.
          case 24: {
            _object.Cd = input.ReadInt32();
            break;
          }
        }
      }
    }

    private int memoizedSerializedSize = -1;

    public override bool IsInitialized() {
      return true;
    }
  }

  #endregion

}
