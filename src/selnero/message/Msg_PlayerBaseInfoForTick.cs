/*
 * Holds eight int32 player stats and converts them to and from the protobuf wire format. Each stat
 * has a value, a presence flag that its setter raises, and a field-number constant. SerializedSize
 * adds up the encoded length of the present fields and caches it. WriteTo writes those fields in
 * field-number order, and MergeFrom reads tagged varints into an existing instance until the input
 * ends. A field that was never set is neither counted nor written, and it reads back as 0.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_PlayerBaseInfoForTick : PacketDistributed {
    /// <summary>
    /// These are the field numbers used on the wire. SerializedSize, WriteTo and MergeFrom use the
    /// literals 1 to 8 and the tags 8 to 64 directly, so changing a constant here does not change
    /// the encoding.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    private int playerId_ = 0;
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    /// <summary>
    /// Any value, including 0, raises the presence flag, so an explicit 0 is still counted and
    /// written while a never-set field is skipped. Nothing in this class lowers the flag again.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    public const int levelFieldNumber = 2;
    private bool hasLevel;
    public bool HasLevel {
      get { return hasLevel; }
    }
    private int level_ = 0;
    public int Level {
      get { return level_; }
      set { SetLevel(value); }
    }
    public void SetLevel(int value) {
      hasLevel = true;
      level_ = value;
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

    public const int maxHpFieldNumber = 4;
    private bool hasMaxHp;
    public bool HasMaxHp {
      get { return hasMaxHp; }
    }
    private int maxHp_ = 0;
    public int MaxHp {
      get { return maxHp_; }
      set { SetMaxHp(value); }
    }
    public void SetMaxHp(int value) {
      hasMaxHp = true;
      maxHp_ = value;
    }

    public const int curMpFieldNumber = 5;
    private bool hasCurMp;
    public bool HasCurMp {
      get { return hasCurMp; }
    }
    private int curMp_ = 0;
    public int CurMp {
      get { return curMp_; }
      set { SetCurMp(value); }
    }
    public void SetCurMp(int value) {
      hasCurMp = true;
      curMp_ = value;
    }

    public const int maxMpFieldNumber = 6;
    private bool hasMaxMp;
    public bool HasMaxMp {
      get { return hasMaxMp; }
    }
    private int maxMp_ = 0;
    public int MaxMp {
      get { return maxMp_; }
      set { SetMaxMp(value); }
    }
    public void SetMaxMp(int value) {
      hasMaxMp = true;
      maxMp_ = value;
    }

    public const int moveSpeedFieldNumber = 7;
    private bool hasMoveSpeed;
    public bool HasMoveSpeed {
      get { return hasMoveSpeed; }
    }
    private int moveSpeed_ = 0;
    public int MoveSpeed {
      get { return moveSpeed_; }
      set { SetMoveSpeed(value); }
    }
    public void SetMoveSpeed(int value) {
      hasMoveSpeed = true;
      moveSpeed_ = value;
    }

    public const int killPointFieldNumber = 8;
    private bool hasKillPoint;
    public bool HasKillPoint {
      get { return hasKillPoint; }
    }
    private int killPoint_ = 0;
    public int KillPoint {
      get { return killPoint_; }
      set { SetKillPoint(value); }
    }
    public void SetKillPoint(int value) {
      hasKillPoint = true;
      killPoint_ = value;
    }


    /// <summary>
    /// Cached byte length of the encoded message. -1 means it has not been computed yet; any other
    /// value is returned as is by SerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        // Each term is one tag byte plus the varint length of the value. PlayerId 5 gives 1 + 1 =
        // 2 bytes and 300 gives 1 + 2 = 3. A negative value such as -1 is sign-extended to 64 bits
        // and takes 1 + 10 = 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Level);
      }
      if (HasCurHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurHp);
      }
      if (HasMaxHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MaxHp);
      }
      if (HasCurMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, CurMp);
      }
      if (HasMaxMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, MaxMp);
      }
      if (HasMoveSpeed) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, MoveSpeed);
      }
      if (HasKillPoint) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, KillPoint);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes each present field as a tag plus a varint in ascending field number, matching the
    /// terms SerializedSize counts, so the bytes written equal its result.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasLevel) {
        output.WriteInt32(2, Level);
      }
      if (HasCurHp) {
        output.WriteInt32(3, CurHp);
      }
      if (HasMaxHp) {
        output.WriteInt32(4, MaxHp);
      }
      if (HasCurMp) {
        output.WriteInt32(5, CurMp);
      }
      if (HasMaxMp) {
        output.WriteInt32(6, MaxMp);
      }
      if (HasMoveSpeed) {
        output.WriteInt32(7, MoveSpeed);
      }
      if (HasKillPoint) {
        output.WriteInt32(8, KillPoint);
      }
    }
    /// <summary>
    /// Fills the passed instance rather than a new one and returns it. _base must be a
    /// Msg_PlayerBaseInfoForTick or the cast throws InvalidCastException. A field that appears
    /// twice keeps the last value read, and a field absent from the input keeps what the instance
    /// already held.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {Msg_PlayerBaseInfoForTick _item_this = (Msg_PlayerBaseInfoForTick)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // This zero-tag case, reached when ReadTag finds no more input, is the only exit from
          // the loop.
          case 0: {
            return _item_this;
          }
          // Each tag is the field number times 8 plus wire type 0 (varint): field 1 gives 8 and
          // field 8 gives 64.
          case 8: {
            _item_this.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            _item_this.Level = input.ReadInt32();
            break;
          }
          case 24: {
            _item_this.CurHp = input.ReadInt32();
            break;
          }
          case 32: {
            _item_this.MaxHp = input.ReadInt32();
            break;
          }
          case 40: {
            _item_this.CurMp = input.ReadInt32();
            break;
          }
          case 48: {
            _item_this.MaxMp = input.ReadInt32();
            break;
          }
          case 56: {
            _item_this.MoveSpeed = input.ReadInt32();
            break;
          }
          case 64: {
            _item_this.KillPoint = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the message counts as complete even when every presence flag is
    /// false.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
