using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply to buying extra fight attempts: a result code, the arena id and a count.
  /// </summary>
  [global::System.Serializable]
  public class GCBuyPKCountRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int arenaIdFieldNumber = 2;
    private bool hasArenaId;
    private int arenaId_ = 0;
    public const int countFieldNumber = 3;
    private bool hasCount;
    private int count_ = 0;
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

    public bool HasCount {
      get {
        return hasCount;
      }
    }
    public int Count {
      get { return count_; }
      set { SetCount(value); }
    }
    public void SetCount(int value) {
      hasCount = true;
      count_ = value;
    }

    /// <summary>
    /// The size is cached after the first call and is not recomputed when a setter runs later. Fill
    /// in all fields before serializing.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasArenaId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ArenaId);
      }
      // Count 3 costs 2 bytes (tag 24 plus one varint byte). Values of 128 and above need a second
      // varint byte.
      if (HasCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Count);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Only fields with their presence flag set are written, in field-number order matching
    /// SerializedSize.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasArenaId) {
        output.WriteInt32(2, ArenaId);
      }
      if (HasCount) {
        output.WriteInt32(3, Count);
      }
    }

    /// <summary>
    /// Decodes into _base, which must be a GCBuyPKCountRet. Repeated tags overwrite earlier values.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCBuyPKCountRet _object = (GCBuyPKCountRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 signals end of input and is the loop's only exit.
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          // Tags 8, 16 and 24 are fields 1, 2 and 3 encoded as varints (field × 8).
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _object.ArenaId = input.ReadInt32();
            break;
          }
          case 24: {
            _object.Count = input.ReadInt32();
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
