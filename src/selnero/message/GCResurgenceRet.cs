/*
 * Carries seven optional int32 fields, numbered 1 to 7, and encodes them in the protobuf wire
 * format. Each setter raises a has-flag beside the value. SerializedSize and WriteTo include a
 * field only when its flag is set, so a field explicitly set to 0 is written while one never set
 * is left out. MergeFrom reads varint tags until the stream reports tag 0 and assigns each value
 * through the property setters, which also raise the flags.
 */
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  [System.Serializable]
  public class GCResurgenceRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Becomes true on the first SetRetCode call, and nothing in this class clears it.
    /// </summary>
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// The RetCode property setter routes here, so both assignment styles mark the field as
    /// present.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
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

    public const int posXFieldNumber = 3;
    private bool hasPosX;
    public bool HasPosX {
      get { return hasPosX; }
    }
    public int PosX {
      get { return posX_; }
      set { SetPosX(value); }
    }
    public void SetPosX(int value) {
      hasPosX = true;
      posX_ = value;
    }

    public const int posYFieldNumber = 4;
    private bool hasPosY;
    public bool HasPosY {
      get { return hasPosY; }
    }
    public int PosY {
      get { return posY_; }
      set { SetPosY(value); }
    }
    public void SetPosY(int value) {
      hasPosY = true;
      posY_ = value;
    }

    public const int posZFieldNumber = 5;
    private bool hasPosZ;
    public bool HasPosZ {
      get { return hasPosZ; }
    }
    public int PosZ {
      get { return posZ_; }
      set { SetPosZ(value); }
    }
    public void SetPosZ(int value) {
      hasPosZ = true;
      posZ_ = value;
    }

    public const int curHpFieldNumber = 6;
    private bool hasCurHp;
    public bool HasCurHp {
      get { return hasCurHp; }
    }
    public int CurHp {
      get { return curHp_; }
      set { SetCurHp(value); }
    }
    public void SetCurHp(int value) {
      hasCurHp = true;
      curHp_ = value;
    }

    public const int curMpFieldNumber = 7;
    private bool hasCurMp;
    public bool HasCurMp {
      get { return hasCurMp; }
    }
    public int CurMp {
      get { return curMp_; }
      set { SetCurMp(value); }
    }
    public void SetCurMp(int value) {
      hasCurMp = true;
      curMp_ = value;
    }

    /// <summary>
    /// Backing values start at 0; reading a property before its setter runs gives 0 while the
    /// matching Has flag stays false.
    /// </summary>
    private int retCode_ = 0;
    private int playerId_ = 0;
    private int posX_ = 0;
    private int posY_ = 0;
    private int posZ_ = 0;
    private int curHp_ = 0;
    private int curMp_ = 0;
    /// <summary>
    /// -1 means not yet computed; after the first SerializedSize call the total is cached and
    /// returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        // ComputeInt32Size counts the tag plus the varint value: field 1 holding 5 takes 1 + 1 = 2
        // bytes, holding 300 takes 1 + 2 = 3, and a negative value is sign-extended to 10 bytes,
        // giving 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      if (HasPosX) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PosX);
      }
      if (HasPosY) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PosY);
      }
      if (HasPosZ) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, PosZ);
      }
      if (HasCurHp) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CurHp);
      }
      if (HasCurMp) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, CurMp);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes fields in ascending number order, the same order in which SerializedSize sums them.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      if (HasPosX) {
        output.WriteInt32(3, PosX);
      }
      if (HasPosY) {
        output.WriteInt32(4, PosY);
      }
      if (HasPosZ) {
        output.WriteInt32(5, PosZ);
      }
      if (HasCurHp) {
        output.WriteInt32(6, CurHp);
      }
      if (HasCurMp) {
        output.WriteInt32(7, CurMp);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast throws InvalidCastException if _base is not a GCResurgenceRet; decoded values go
      // into _base, not into this instance.
      GCResurgenceRet _pb_base = (GCResurgenceRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _pb_base;
          }
          // Tag = field number << 3 | wire type 0 (varint): 8 is field 1, 16 is field 2, and so on
          // up to 56 for field 7. A field that occurs again overwrites the earlier value.
          case 8: {
            _pb_base.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _pb_base.PlayerId = input.ReadInt32();
            break;
          }
          case 24: {
            _pb_base.PosX = input.ReadInt32();
            break;
          }
          case 32: {
            _pb_base.PosY = input.ReadInt32();
            break;
          }
          case 40: {
            _pb_base.PosZ = input.ReadInt32();
            break;
          }
          case 48: {
            _pb_base.CurHp = input.ReadInt32();
            break;
          }
          case 56: {
            _pb_base.CurMp = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// With only scalar fields there is nothing nested to check, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
}}
