/*
 * Defines server-to-client packet classes, each deriving from PacketDistributed, that encode and
 * decode themselves in protocol buffer wire format through the Google.ProtocolBuffers coded
 * streams. Each scalar field pairs a value with a has-flag set by its setter, and only flagged
 * scalars are sized and written, in field-number order. SerializedSize computes the byte count
 * once and caches it, and WriteTo emits the same fields under the same checks. MergeFrom reads
 * tags until the end of input and overwrites fields on the instance passed to it. The two
 * red-packet replies embed a Msg_RedpacketInfo, and the time-limit reply holds a list of
 * Msg_TimeLimitActivity, each framed as a length-prefixed sub-message.
 */
namespace selnero.message {

  #region Messages

  /// <summary>
  /// Two optional int32 fields, numbered 1 and 2. A field reaches the wire only after its setter
  /// has run, even if the value set is 0.
  /// </summary>
  [global::System.Serializable]
  public class GCRetReceiveWefare : PacketDistributed {
    public const int reqTypeFieldNumber = 1;
    /// <summary>
    /// Starts false, and nothing in this class clears it, so once ReqType has been set it is
    /// serialized on every later size or write.
    /// </summary>
    private bool hasReqType;
    public bool HasReqType {
      get { return hasReqType; }
    }
    public int ReqType {
      get { return reqType_; }
      set { SetReqType(value); }
    }
    /// <summary>
    /// The property setter routes here, so assigning ReqType and calling SetReqType both mark the
    /// field present.
    /// </summary>
    public void SetReqType(int value) {
      hasReqType = true;
      reqType_ = value;
    }
    private int reqType_ = 0;

    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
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
    private int retCode_ = 0;

    /// <summary>
    /// -1 means not yet computed, since any real size is 0 or more. Setters do not reset it, so the
    /// cached value reflects the fields as they were at the first SerializedSize or WriteTo call;
    /// set every field before that.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasReqType) {
        // ComputeInt32Size counts the tag byte plus the varint. For example, ReqType 1 costs 2
        // bytes, 300 costs 3, and a negative int32 is sign-extended to a 10-byte varint, costing
        // 11.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ReqType);
      }
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Fields go out in the same order and under the same has-checks that SerializedSize counts, so
    /// the bytes emitted match the cached size.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasReqType) {
        output.WriteInt32(1, ReqType);
      }
      if (HasRetCode) {
        output.WriteInt32(2, RetCode);
      }
    }

    /// <summary>
    /// Fills _base, which must be a GCRetReceiveWefare, rather than this instance. Fields absent
    /// from the input keep the values and has-flags _base already had, and a field that appears
    /// twice keeps its last value.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRetReceiveWefare _this_ = (GCRetReceiveWefare)_base;
      while (true) {
        // ReadTag returns 0 once the input is exhausted, and that case is the loop's only return.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          // Any other tag sets no field, and the loop goes straight on to the next ReadTag.
          default: {
            break;
          }
          // Tag 8 is field 1 with wire type 0 (varint): (1 << 3) | 0.
          case 8: {
            _this_.ReqType = input.ReadInt32();
            break;
          }
          // Tag 16 is (2 << 3) | 0, field 2 as a varint.
          case 16: {
            _this_.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required and there is no sub-message, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Two optional int32 fields, 1 and 2, with the same presence rules: only values set through a
  /// setter are counted and written.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSelfGangHonor : PacketDistributed {
    public const int selfhonorFieldNumber = 1;
    /// <summary>
    /// Set only by SetSelfhonor. An instance never given a Selfhonor serializes without field 1 at
    /// all, not as a 0.
    /// </summary>
    private bool hasSelfhonor;
    public bool HasSelfhonor {
      get { return hasSelfhonor; }
    }
    public int Selfhonor {
      get { return selfhonor_; }
      set { SetSelfhonor(value); }
    }
    public void SetSelfhonor(int value) {
      hasSelfhonor = true;
      selfhonor_ = value;
    }
    private int selfhonor_ = 0;

    public const int enemyhonorFieldNumber = 2;
    private bool hasEnemyhonor;
    public bool HasEnemyhonor {
      get { return hasEnemyhonor; }
    }
    public int Enemyhonor {
      get { return enemyhonor_; }
      set { SetEnemyhonor(value); }
    }
    public void SetEnemyhonor(int value) {
      hasEnemyhonor = true;
      enemyhonor_ = value;
    }
    private int enemyhonor_ = 0;

    /// <summary>
    /// Same -1 sentinel as the other packets, so set both honor values before the first size or
    /// write.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasSelfhonor) {
        // Varints hold 7 bits per byte. Selfhonor 127 fits in one byte for a total of 2, and 128
        // needs two bytes for a total of 3.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Selfhonor);
      }
      if (HasEnemyhonor) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Enemyhonor);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Writes Selfhonor before Enemyhonor, matching the field-number order used when sizing.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSelfhonor) {
        output.WriteInt32(1, Selfhonor);
      }
      if (HasEnemyhonor) {
        output.WriteInt32(2, Enemyhonor);
      }
    }

    /// <summary>
    /// Merges into _base. A packet carrying only field 2 leaves Selfhonor and HasSelfhonor on _base
    /// as they were.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRetSelfGangHonor _this_ = (GCRetSelfGangHonor)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          // Tag 8: field 1, varint.
          case 8: {
            _this_.Selfhonor = input.ReadInt32();
            break;
          }
          // Tag 16: field 2, varint.
          case 16: {
            _this_.Enemyhonor = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Field 1 is an int32 and field 2 an int64, so they use different size, write and read calls,
  /// though both are varints on the wire.
  /// </summary>
  [global::System.Serializable]
  public class GCRobFightCopyState : PacketDistributed {
    public const int stateFieldNumber = 1;
    private bool hasState;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    private int state_ = 0;

    public const int remainTimesFieldNumber = 2;
    private bool hasRemainTimes;
    public bool HasRemainTimes {
      get { return hasRemainTimes; }
    }
    public long RemainTimes {
      get { return remainTimes_; }
      set { SetRemainTimes(value); }
    }
    /// <summary>
    /// RemainTimes is a long here. Its int64 varint takes from 1 to 10 bytes depending on magnitude
    /// and sign.
    /// </summary>
    public void SetRemainTimes(long value) {
      hasRemainTimes = true;
      remainTimes_ = value;
    }
    private long remainTimes_ = 0L;

    /// <summary>
    /// Cached after the first computation and never reset by SetState or SetRemainTimes.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasState) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, State);
      }
      if (HasRemainTimes) {
        // For example, RemainTimes 1000 needs 10 bits, so it takes two varint bytes plus the tag
        // byte, 3 in total.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, RemainTimes);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasState) {
        output.WriteInt32(1, State);
      }
      if (HasRemainTimes) {
        output.WriteInt64(2, RemainTimes);
      }
    }

    /// <summary>
    /// State and RemainTimes are read into _base as they arrive; any field missing from the input
    /// keeps its prior value.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRobFightCopyState _this_ = (GCRobFightCopyState)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.State = input.ReadInt32();
            break;
          }
          // Read with ReadInt64 to match WriteInt64 above, so values beyond the int32 range come
          // back intact.
          case 16: {
            _this_.RemainTimes = input.ReadInt64();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Two optional int64 fields. Both use 64-bit varint sizing and reading.
  /// </summary>
  [global::System.Serializable]
  public class GCRobFightEnd : PacketDistributed {
    public const int winGangIdFieldNumber = 1;
    private bool hasWinGangId;
    public bool HasWinGangId {
      get { return hasWinGangId; }
    }
    public long WinGangId {
      get { return winGangId_; }
      set { SetWinGangId(value); }
    }
    public void SetWinGangId(long value) {
      hasWinGangId = true;
      winGangId_ = value;
    }
    /// <summary>
    /// Defaults to 0 with the has-flag false, so a default instance serializes to zero bytes.
    /// </summary>
    private long winGangId_ = 0L;

    public const int lossGangIdFieldNumber = 2;
    private bool hasLossGangId;
    public bool HasLossGangId {
      get { return hasLossGangId; }
    }
    public long LossGangId {
      get { return lossGangId_; }
      set { SetLossGangId(value); }
    }
    public void SetLossGangId(long value) {
      hasLossGangId = true;
      lossGangId_ = value;
    }
    private long lossGangId_ = 0L;

    /// <summary>
    /// Filled on first use; later calls return it even if either id was changed in between.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasWinGangId) {
        // An explicitly set 0 still costs 2 bytes (tag plus one zero byte), because presence, not
        // the value, decides whether a field is counted.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, WinGangId);
      }
      if (HasLossGangId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, LossGangId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasWinGangId) {
        output.WriteInt64(1, WinGangId);
      }
      if (HasLossGangId) {
        output.WriteInt64(2, LossGangId);
      }
    }

    /// <summary>
    /// Overwrites WinGangId and LossGangId on _base as their tags appear.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRobFightEnd _this_ = (GCRobFightEnd)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          // Tag 8: field 1 as an int64 varint.
          case 8: {
            _this_.WinGangId = input.ReadInt64();
            break;
          }
          // Tag 16: field 2 as an int64 varint.
          case 16: {
            _this_.LossGangId = input.ReadInt64();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Two optional int32 fields whose encoding matches GCRetSelfGangHonor tag for tag.
  /// </summary>
  [global::System.Serializable]
  public class GCRobFightIntegralSync : PacketDistributed {
    public const int attackFieldNumber = 1;
    private bool hasAttack;
    public bool HasAttack {
      get { return hasAttack; }
    }
    public int Attack {
      get { return attack_; }
      set { SetAttack(value); }
    }
    public void SetAttack(int value) {
      hasAttack = true;
      attack_ = value;
    }
    private int attack_ = 0;

    public const int defenceFieldNumber = 2;
    private bool hasDefence;
    public bool HasDefence {
      get { return hasDefence; }
    }
    public int Defence {
      get { return defence_; }
      set { SetDefence(value); }
    }
    public void SetDefence(int value) {
      hasDefence = true;
      defence_ = value;
    }
    private int defence_ = 0;

    /// <summary>
    /// Stays -1 until the first size or write, then holds the computed total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasAttack) {
        // Attack -1 becomes a sign-extended 10-byte varint, so this field alone adds 11 bytes.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Attack);
      }
      if (HasDefence) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Defence);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAttack) {
        output.WriteInt32(1, Attack);
      }
      if (HasDefence) {
        output.WriteInt32(2, Defence);
      }
    }

    /// <summary>
    /// Reads into _base, which must be a GCRobFightIntegralSync, or the cast throws.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRobFightIntegralSync _this_ = (GCRobFightIntegralSync)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          // Tag 8: field 1 varint.
          case 8: {
            _this_.Attack = input.ReadInt32();
            break;
          }
          // Tag 16: field 2 varint.
          case 16: {
            _this_.Defence = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// A single optional int32. With State unset, SerializedSize is 0 and WriteTo emits nothing.
  /// </summary>
  [global::System.Serializable]
  public class GCRobFightNoticeAll : PacketDistributed {
    public const int stateFieldNumber = 1;
    private bool hasState;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }
    private int state_ = 0;

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // State 5 gives 2 bytes: one tag byte (8) and one value byte.
      if (HasState) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, State);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasState) {
        output.WriteInt32(1, State);
      }
    }

    /// <summary>
    /// Only tag 8 is recognised; any other tag sets nothing on _base.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRobFightNoticeAll _this_ = (GCRobFightNoticeAll)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.State = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Four fields: int32 1, int64 2, an embedded Msg_RedpacketInfo 3, and int32 4.
  /// </summary>
  [global::System.Serializable]
  public class GCRobRedpacketRet : PacketDistributed {
    public const int packettypeFieldNumber = 1;
    private bool hasPackettype;
    public bool HasPackettype {
      get { return hasPackettype; }
    }
    public int Packettype {
      get { return packettype_; }
      set { SetPackettype(value); }
    }
    public void SetPackettype(int value) {
      hasPackettype = true;
      packettype_ = value;
    }
    private int packettype_ = 0;

    public const int packetidFieldNumber = 2;
    private bool hasPacketid;
    public bool HasPacketid {
      get { return hasPacketid; }
    }
    public long Packetid {
      get { return packetid_; }
      set { SetPacketid(value); }
    }
    public void SetPacketid(long value) {
      hasPacketid = true;
      packetid_ = value;
    }
    private long packetid_ = 0L;

    public const int infosFieldNumber = 3;
    private bool hasInfos;
    public bool HasInfos {
      get { return hasInfos; }
    }
    /// <summary>
    /// The getter returns infos_ directly, so reading Infos before any set yields the default
    /// instance created below, not null.
    /// </summary>
    public Msg_RedpacketInfo Infos {
      get { return infos_; }
      set { SetInfos(value); }
    }
    public void SetInfos(Msg_RedpacketInfo value) {
      hasInfos = true;
      infos_ = value;
    }
    /// <summary>
    /// Starts as a fresh Msg_RedpacketInfo with HasInfos false. That instance is still written by
    /// WriteTo, as the sub-message block there has no has-check.
    /// </summary>
    private Msg_RedpacketInfo infos_ = new Msg_RedpacketInfo();

    public const int retCodeFieldNumber = 4;
    private bool hasRetCode;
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
    private int retCode_ = 0;

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPackettype) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Packettype);
      }
      if (HasPacketid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, Packetid);
      }
      {
        // Unlike the scalars, the sub-message is counted whether or not HasInfos is set. Its cost
        // is the tag byte, the varint length and the payload: a 5-byte Infos adds 1 + 1 + 5 = 7,
        // and an empty one adds 2.
        int subMesageSize = Infos.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) subMesageSize) + subMesageSize;
      }
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPackettype) {
        output.WriteInt32(1, Packettype);
      }
      if (HasPacketid) {
        output.WriteInt64(2, Packetid);
      }
      {
        // Writes tag 26, then the payload length as a varint, then the payload, so a reader knows
        // where the sub-message ends. The length comes from the same Infos.SerializedSize that
        // sizing used.
        output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) Infos.SerializedSize());
        Infos.WriteTo(output);
      }
      if (HasRetCode) {
        output.WriteInt32(4, RetCode);
      }
    }

    /// <summary>
    /// Scalars overwrite fields on _base, while field 3 replaces the whole Infos object.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRobRedpacketRet _this_ = (GCRobRedpacketRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.Packettype = input.ReadInt32();
            break;
          }
          case 16: {
            _this_.Packetid = input.ReadInt64();
            break;
          }
          // Tag 26 is (3 << 3) | 2, a length-delimited field. A new instance is filled and
          // assigned, so a second field-3 record replaces the first instead of merging into it;
          // assigning through the property sets HasInfos.
          case 26: {
            Msg_RedpacketInfo subBuilder3 = new Msg_RedpacketInfo();
            input.ReadMessage(subBuilder3);
            _this_.Infos = subBuilder3;
            break;
          }
          // Tag 32 is (4 << 3) | 0, the RetCode varint.
          case 32: {
            _this_.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// The sub-message is checked only when HasInfos is set, so the default instance never makes
    /// this return false.
    /// </summary>
    public override bool IsInitialized() {
      if (HasInfos) {
        if (!Infos.IsInitialized()) return false;
      }
      return true;
    }
    
  }

  /// <summary>
  /// A single optional RemainTimes, declared int here where GCRobFightCopyState uses a long, so it
  /// is sized and read as an int32.
  /// </summary>
  [global::System.Serializable]
  public class GCRotateTableClose : PacketDistributed {
    public const int remainTimesFieldNumber = 1;
    private bool hasRemainTimes;
    public bool HasRemainTimes {
      get { return hasRemainTimes; }
    }
    public int RemainTimes {
      get { return remainTimes_; }
      set { SetRemainTimes(value); }
    }
    public void SetRemainTimes(int value) {
      hasRemainTimes = true;
      remainTimes_ = value;
    }
    private int remainTimes_ = 0;

    /// <summary>
    /// -1 until the first size or write; SetRemainTimes does not reset it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRemainTimes) {
        // RemainTimes 200 needs two varint bytes (200 > 127), so with the tag the field takes 3.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RemainTimes);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRemainTimes) {
        output.WriteInt32(1, RemainTimes);
      }
    }

    /// <summary>
    /// Reads into _base; only tag 8 is recognised.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCRotateTableClose _this_ = (GCRotateTableClose)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.RemainTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// One optional int32 field, RetCode, numbered 1.
  /// </summary>
  [global::System.Serializable]
  public class GCSendGangTreeAwardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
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
    private int retCode_ = 0;

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // A message with RetCode unset caches and returns 0.
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    /// <summary>
    /// RetCode on _base is overwritten each time tag 8 appears, so the last occurrence wins.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCSendGangTreeAwardRet _this_ = (GCSendGangTreeAwardRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Same field numbers, types, tags and framing as GCRobRedpacketRet, so the two encode
  /// identically; only the class that MergeFrom casts _base to differs.
  /// </summary>
  [global::System.Serializable]
  public class GCSendRedpacketRet : PacketDistributed {
    public const int packettypeFieldNumber = 1;
    private bool hasPackettype;
    public bool HasPackettype {
      get { return hasPackettype; }
    }
    public int Packettype {
      get { return packettype_; }
      set { SetPackettype(value); }
    }
    public void SetPackettype(int value) {
      hasPackettype = true;
      packettype_ = value;
    }
    private int packettype_ = 0;

    public const int packetidFieldNumber = 2;
    private bool hasPacketid;
    public bool HasPacketid {
      get { return hasPacketid; }
    }
    public long Packetid {
      get { return packetid_; }
      set { SetPacketid(value); }
    }
    public void SetPacketid(long value) {
      hasPacketid = true;
      packetid_ = value;
    }
    private long packetid_ = 0L;

    public const int infosFieldNumber = 3;
    private bool hasInfos;
    public bool HasInfos {
      get { return hasInfos; }
    }
    public Msg_RedpacketInfo Infos {
      get { return infos_; }
      set { SetInfos(value); }
    }
    public void SetInfos(Msg_RedpacketInfo value) {
      hasInfos = true;
      infos_ = value;
    }
    /// <summary>
    /// Default sub-message that WriteTo emits even when HasInfos is false.
    /// </summary>
    private Msg_RedpacketInfo infos_ = new Msg_RedpacketInfo();

    public const int retCodeFieldNumber = 4;
    private bool hasRetCode;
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
    private int retCode_ = 0;

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPackettype) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Packettype);
      }
      if (HasPacketid) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, Packetid);
      }
      {
        // Counted unconditionally: tag byte, varint length of the payload, then the payload
        // itself. A 130-byte Infos costs 1 + 2 + 130 = 133.
        int subMesageSize = Infos.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) subMesageSize) + subMesageSize;
      }
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPackettype) {
        output.WriteInt32(1, Packettype);
      }
      if (HasPacketid) {
        output.WriteInt64(2, Packetid);
      }
      {
        // Wire type LengthDelimited turns tag 3 into the byte 26 that MergeFrom below matches.
        output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) Infos.SerializedSize());
        Infos.WriteTo(output);
      }
      if (HasRetCode) {
        output.WriteInt32(4, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCSendRedpacketRet _this_ = (GCSendRedpacketRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.Packettype = input.ReadInt32();
            break;
          }
          case 16: {
            _this_.Packetid = input.ReadInt64();
            break;
          }
          // Each field-3 record builds a fresh Msg_RedpacketInfo and replaces Infos, setting
          // HasInfos.
          case 26: {
            Msg_RedpacketInfo subBuilder3 = new Msg_RedpacketInfo();
            input.ReadMessage(subBuilder3);
            _this_.Infos = subBuilder3;
            break;
          }
          case 32: {
            _this_.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Skips the sub-message check while HasInfos is false.
    /// </summary>
    public override bool IsInitialized() {
      if (HasInfos) {
        if (!Infos.IsInitialized()) return false;
      }
      return true;
    }
    
  }

  /// <summary>
  /// One optional int32, OptFlg, numbered 1.
  /// </summary>
  [global::System.Serializable]
  public class GCSetApplyAtk : PacketDistributed {
    public const int optFlgFieldNumber = 1;
    private bool hasOptFlg;
    public bool HasOptFlg {
      get { return hasOptFlg; }
    }
    public int OptFlg {
      get { return optFlg_; }
      set { SetOptFlg(value); }
    }
    public void SetOptFlg(int value) {
      hasOptFlg = true;
      optFlg_ = value;
    }
    private int optFlg_ = 0;

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Counted only if SetOptFlg ran; 0 set explicitly still costs 2 bytes.
      if (HasOptFlg) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, OptFlg);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasOptFlg) {
        output.WriteInt32(1, OptFlg);
      }
    }

    /// <summary>
    /// Tag 8 overwrites OptFlg on _base; every other tag is passed over.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCSetApplyAtk _this_ = (GCSetApplyAtk)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.OptFlg = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// Three int32 fields, 1 to 3, and a string field 4, SkillId.
  /// </summary>
  [global::System.Serializable]
  public class GCStudyGangSkillRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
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
    private int retCode_ = 0;

    public const int skillIndexFieldNumber = 2;
    private bool hasSkillIndex;
    public bool HasSkillIndex {
      get { return hasSkillIndex; }
    }
    public int SkillIndex {
      get { return skillIndex_; }
      set { SetSkillIndex(value); }
    }
    public void SetSkillIndex(int value) {
      hasSkillIndex = true;
      skillIndex_ = value;
    }
    private int skillIndex_ = 0;

    public const int newSkillIdFieldNumber = 3;
    private bool hasNewSkillId;
    public bool HasNewSkillId {
      get { return hasNewSkillId; }
    }
    public int NewSkillId {
      get { return newSkillId_; }
      set { SetNewSkillId(value); }
    }
    public void SetNewSkillId(int value) {
      hasNewSkillId = true;
      newSkillId_ = value;
    }
    private int newSkillId_ = 0;

    public const int skillIdFieldNumber = 4;
    private bool hasSkillId;
    public bool HasSkillId {
      get { return hasSkillId; }
    }
    public string SkillId {
      get { return skillId_; }
      set { SetSkillId(value); }
    }
    public void SetSkillId(string value) {
      hasSkillId = true;
      skillId_ = value;
    }
    /// <summary>
    /// Starts empty with HasSkillId false, so SkillId is omitted from the wire until set.
    /// </summary>
    private string skillId_ = "";

    /// <summary>
    /// Cached after the first call; setting any of the four fields later leaves it unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasSkillIndex) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, SkillIndex);
      }
      if (HasNewSkillId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, NewSkillId);
      }
      if (HasSkillId) {
        // ComputeStringSize counts the tag, a varint length and the UTF-8 bytes: "abc" on field 4
        // gives 1 + 1 + 3 = 5.
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(4, SkillId);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasSkillIndex) {
        output.WriteInt32(2, SkillIndex);
      }
      if (HasNewSkillId) {
        output.WriteInt32(3, NewSkillId);
      }
      if (HasSkillId) {
        // WriteString emits the UTF-8 length prefix and bytes that ComputeStringSize counted.
        output.WriteString(4, SkillId);
      }
    }

    /// <summary>
    /// All four fields are overwritten on _base as their tags arrive; unmentioned fields keep prior
    /// values.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCStudyGangSkillRet _this_ = (GCStudyGangSkillRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          case 8: {
            _this_.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this_.SkillIndex = input.ReadInt32();
            break;
          }
          // Tag 24 is (3 << 3) | 0, the NewSkillId varint.
          case 24: {
            _this_.NewSkillId = input.ReadInt32();
            break;
          }
          // Tag 34 is (4 << 3) | 2, length-delimited; ReadString consumes the length prefix and
          // decodes the UTF-8 bytes.
          case 34: {
            _this_.SkillId = input.ReadString();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      return true;
    }
    
  }

  /// <summary>
  /// One repeated sub-message field with no has-flag: the list's contents alone decide what is
  /// sized and written.
  /// </summary>
  [global::System.Serializable]
  public class GCSub_TimeLimitRet : PacketDistributed {
    public const int activitysFieldNumber = 1;
    /// <summary>
    /// Entries are appended in arrival order and kept, duplicates included.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<Msg_TimeLimitActivity> activitys_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_TimeLimitActivity>();
    /// <summary>
    /// Callers get a read-only view; adding goes through AddActivitys.
    /// </summary>
    public System.Collections.Generic.IList<Msg_TimeLimitActivity> activitysList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(this.activitys_); }
    }
    public int activitysCount {
      get { return activitys_.Count; }
    }
    /// <summary>
    /// index must be 0 to activitysCount - 1.
    /// </summary>
    public Msg_TimeLimitActivity GetActivitys(int index) {
      return activitys_[index];
    }
    public void AddActivitys(Msg_TimeLimitActivity value) {
      activitys_.Add(value);
    }

    /// <summary>
    /// AddActivitys does not reset it, so add every entry before the first size or write.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Each element pays its own tag and length prefix. Two elements of 4 and 200 bytes give (1 +
      // 1 + 4) + (1 + 2 + 200) = 209; an empty list gives 0.
      foreach (Msg_TimeLimitActivity element in activitysList) {
        int subMesageSize = element.SerializedSize();
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint) subMesageSize) + subMesageSize;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // Elements are written in list order, each as tag 10, its length, then its bytes.
      foreach (Msg_TimeLimitActivity element in activitysList) {
        output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    /// <summary>
    /// Appends to whatever list _base already holds rather than clearing it first.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCSub_TimeLimitRet _this_ = (GCSub_TimeLimitRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this_;
          }
          default: {
            break;
          }
          // Tag 10 is (1 << 3) | 2. Each field-1 record becomes one new element, so n entries
          // arrive as n separate records.
          case 10: {
            Msg_TimeLimitActivity subBuilder1 = new Msg_TimeLimitActivity();
            input.ReadMessage(subBuilder1);
            _this_.AddActivitys(subBuilder1);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Every element must report initialized; an empty list passes.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_TimeLimitActivity element in activitysList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    
  }
  #endregion
  
}
