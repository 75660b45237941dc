using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply to clearing an arena cooldown: a result code and the arena id it applies to.
  /// </summary>
  [global::System.Serializable]
  public class GCCleanUpArenaCDRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int arenaIdFieldNumber = 2;
    private bool hasArenaId;
    private int arenaId_ = 0;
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

    public bool HasArenaId {
      get {
        return hasArenaId;
      }
    }
    public int ArenaId {
      get { return arenaId_; }
      set { SetArenaId(value); }
    }
    public void SetArenaId(int value) {
      hasArenaId = true;
      arenaId_ = value;
    }

    /// <summary>
    /// The cached size is computed once. Setting a field after this has been called leaves the
    /// cache unchanged.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasArenaId) {
        // ArenaId 0 still costs 2 bytes if it was set, since presence, not value, decides
        // inclusion.
        size += pb::CodedOutputStream.ComputeInt32Size(2, ArenaId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasArenaId) {
        output.WriteInt32(2, ArenaId);
      }
    }

    /// <summary>
    /// Requires _base to be a GCCleanUpArenaCDRet. The loop returns only on tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCCleanUpArenaCDRet _object = (GCCleanUpArenaCDRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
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
          // 16 = field 2 × 8 + wire type 0.
          case 16: {
            _object.ArenaId = input.ReadInt32();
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
