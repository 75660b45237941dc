using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply to an arena sign-up. Each field has a presence flag, so a field that was never
  /// set is left out of the wire data rather than sent as zero.
  /// </summary>
  [global::System.Serializable]
  public class GCArenaSignUpRet : PacketDistributed {
    #region Field numbers
    /// <summary>
    /// Field numbers fix the wire tags: the tag is the field number shifted left by 3, OR'd with
    /// the wire type, so field 1 as a varint gives tag 8.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int winPecFieldNumber = 2;
    private bool hasWinPec;
    private int winPec_ = 0;
    public const int winCountFieldNumber = 3;
    private bool hasWinCount;
    private int winCount_ = 0;
    public const int combatPowerFieldNumber = 4;
    private bool hasCombatPower;
    private int combatPower_ = 0;
    public const int curPKCountFieldNumber = 5;
    private bool hasCurPKCount;
    private int curPKCount_ = 0;
    #endregion

    /// <summary>
    /// This is true only after SetRetCode or the RetCode setter has run. Reading RetCode while this
    /// is false gives the default 0.
    /// </summary>
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Setting any value, including 0, marks the field present, so it will be written.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasWinPec {
      get {
        return hasWinPec;
      }
    }
    public int WinPec {
      get { return winPec_; }
      set { SetWinPec(value); }
    }
    public void SetWinPec(int value) {
      hasWinPec = true;
      winPec_ = value;
    }

    public bool HasWinCount {
      get {
        return hasWinCount;
      }
    }
    public int WinCount {
      get { return winCount_; }
      set { SetWinCount(value); }
    }
    public void SetWinCount(int value) {
      hasWinCount = true;
      winCount_ = value;
    }

    public bool HasCombatPower {
      get {
        return hasCombatPower;
      }
    }
    public int CombatPower {
      get { return combatPower_; }
      set { SetCombatPower(value); }
    }
    public void SetCombatPower(int value) {
      hasCombatPower = true;
      combatPower_ = value;
    }

    public bool HasCurPKCount {
      get {
        return hasCurPKCount;
      }
    }
    public int CurPKCount {
      get { return curPKCount_; }
      set { SetCurPKCount(value); }
    }
    public void SetCurPKCount(int value) {
      hasCurPKCount = true;
      curPKCount_ = value;
    }

    /// <summary>
    /// The result is cached on first call, and none of the setters clear the cache. Set every field
    /// before the first call, or a later write will be framed with a stale length.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        // A positive int32 costs one tag byte plus its varint. RetCode 5 gives 1 + 1 = 2 bytes,
        // while a negative value is sign-extended to 10 varint bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasWinPec) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, WinPec);
      }
      if (HasWinCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, WinCount);
      }
      if (HasCombatPower) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CombatPower);
      }
      if (HasCurPKCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, CurPKCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // The write order below must match the field sizes summed in SerializedSize, which also
      // fills the cache.
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasWinPec) {
        output.WriteInt32(2, WinPec);
      }
      if (HasWinCount) {
        output.WriteInt32(3, WinCount);
      }
      if (HasCombatPower) {
        output.WriteInt32(4, CombatPower);
      }
      if (HasCurPKCount) {
        output.WriteInt32(5, CurPKCount);
      }
    }

    /// <summary>
    /// Fields are decoded into _base, which must be a GCArenaSignUpRet or the cast throws. A field
    /// that appears twice keeps its last value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCArenaSignUpRet _object = (GCArenaSignUpRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // A tag of 0 means the input has ended, so this is the only exit from the loop.
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          // Each case value is field number × 8 + wire type 0 (varint): 8, 16, 24, 32, 40 for
          // fields 1 to 5.
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _object.WinPec = input.ReadInt32();
            break;
          }
          case 24: {
            _object.WinCount = input.ReadInt32();
            break;
          }
          case 32: {
            _object.CombatPower = input.ReadInt32();
            break;
          }
          case 40: {
            _object.CurPKCount = input.ReadInt32();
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
