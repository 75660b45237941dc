using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Same wire layout as GCCreatePKCopySceneRet (tags 8, 16, 24), but a separate message type, so
  /// the two replies cannot be decoded into each other's class.
  /// </summary>
  [global::System.Serializable]
  public class GCCreateWuKuiFinalScene : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    private int sceneId_ = 0;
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
    /// Cached on first call. Later setter calls do not invalidate the cached value.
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
      if (HasCd) {
        // Cd 60 costs 2 bytes: tag 24 plus one varint byte, since 60 < 128.
        size += pb::CodedOutputStream.ComputeInt32Size(3, Cd);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// The write order must match SerializedSize, and only present fields are emitted.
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
    /// _base must be a GCCreateWuKuiFinalScene or the cast throws.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCCreateWuKuiFinalScene _object = (GCCreateWuKuiFinalScene)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 marks end of input and is the only exit from the loop.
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
