/*
 * Defines several message classes that derive from PacketDistributed and hand-code the Protocol
 * Buffers wire format on top of the Google.ProtocolBuffers runtime. Each class keeps private
 * backing fields, a has-flag for every optional scalar, and PopsicleList storage for repeated
 * fields, which callers see through read-only views and extend through Add methods. SerializedSize
 * adds up the encoded length once and caches it. WriteTo emits fields in ascending field-number
 * order through a CodedOutputStream. MergeFrom reads tags from a CodedInputStream into an existing
 * instance passed as _base until the stream ends. IsInitialized walks nested messages, so a
 * message reports ready only when its children do.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Carries a return code, a player id, a repeated list of Msg_RideInfo entries and an IsNewAdd
  /// integer, as fields 1 to 4.
  /// </summary>
  [global::System.Serializable]
  public class GCRetRideData : PacketDistributed {
    /// <summary>
    /// Field numbers fix the wire tags: tag = (field number &lt;&lt; 3) | wire type, so field 1 as
    /// a varint becomes tag 8, the value MergeFrom switches on.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Only SetRetCode sets this flag, so it records that a value was assigned, even 0;
    /// SerializedSize and WriteTo skip the field while it is false.
    /// </summary>
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      // Assignment goes through SetRetCode so that the has-flag is raised together with the value.
      set { SetRetCode(value); }
    }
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

    public const int rideInfoFieldNumber = 3;
    /// <summary>
    /// Read-only view over rideInfo_; entries are added through AddRideInfo, not through this list.
    /// </summary>
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_RideInfo> rideInfoList {
      get { return pbc::Lists.AsReadOnly(rideInfo_); }
    }
    public int rideInfoCount {
      get { return rideInfo_.Count; }
    }
    /// <summary>
    /// Indexes straight into the backing list, so an index outside 0..rideInfoCount-1 throws rather
    /// than returning a default.
    /// </summary>
    public global::selnero.message.Msg_RideInfo GetRideInfo(int index) {
      return rideInfo_[index];
    }
    public void AddRideInfo(global::selnero.message.Msg_RideInfo value) {
      rideInfo_.Add(value);
    }

    public const int isNewAddFieldNumber = 4;
    private bool hasIsNewAdd;
    public bool HasIsNewAdd {
      get { return hasIsNewAdd; }
    }
    public int IsNewAdd {
      get { return isNewAdd_; }
      set { SetIsNewAdd(value); }
    }
    public void SetIsNewAdd(int value) {
      hasIsNewAdd = true;
      isNewAdd_ = value;
    }


    /// <summary>
    /// Returns the cached length when memoizedSerializedSize is not -1; otherwise it sums the tag
    /// and value size of each present field, stores the total and returns it, so only the first
    /// call does the work.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // ComputeInt32Size includes the one-byte tag, and a negative int32 is sign-extended to a
      // ten-byte varint: RetCode = 5 costs 2 bytes, while RetCode = -1 costs 11.
      size += hasRetCode ? pb::CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
      size += hasPlayerId ? pb::CodedOutputStream.ComputeInt32Size(2, PlayerId) : 0;
      // Each nested entry costs its tag, a varint length prefix and its body: a 130-byte entry
      // takes 1 + 2 + 130 = 133 bytes, because 130 is at least 128 and needs two varint bytes.
      foreach (global::selnero.message.Msg_RideInfo element in rideInfoList) {
        int serializedSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) +
        pb::CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
      }
      size += hasIsNewAdd ? pb::CodedOutputStream.ComputeInt32Size(4, IsNewAdd) : 0;
      memoizedSerializedSize = size;
      return size;
    }


    /// <summary>
    /// Emits fields in the same order and under the same has-checks as SerializedSize. The leading
    /// SerializedSize call fills the cached size before any bytes are written.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (hasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      foreach (global::selnero.message.Msg_RideInfo element in rideInfoList) {
        // Nested messages are length-delimited: the tag with wire type 2, then the byte length
        // from element.SerializedSize(), then the body. The prefix must equal the bytes
        // element.WriteTo emits, or a reader loses track of where the next field starts.
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (hasIsNewAdd) {
        output.WriteInt32(4, IsNewAdd);
      }
    }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input, then returns _base cast to
    /// GCRetRideData; a _base of another type fails at the cast. Scalars overwrite earlier values
    /// and repeated entries append, so merging two payloads into one instance keeps the later
    /// scalars and every ride entry.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetRideData _this = (GCRetRideData) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // 8 is field 1 with wire type 0 (varint).
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          // 26 is (3 << 3) | 2, field 3 length-delimited, so a fresh Msg_RideInfo is filled from
          // the embedded bytes and appended.
          case 26: {
            global::selnero.message.Msg_RideInfo element = new global::selnero.message.Msg_RideInfo();
            input.ReadMessage(element);
            _this.AddRideInfo(element);
            break;
          }
          case 32: {
            _this.IsNewAdd = input.ReadInt32();
            break;
          }
        }
      }
    }


    /// <summary>
    /// Returns false as soon as any ride entry reports false; an empty list counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_RideInfo element in rideInfoList)
        if (!element.IsInitialized()) return false;
      return true;
    }

    private int retCode_ = 0;
    private int playerId_ = 0;
    /// <summary>
    /// Backs the repeated field; within this class, only AddRideInfo adds to it, and MergeFrom goes
    /// through that method.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_RideInfo> rideInfo_ = new pbc::PopsicleList<global::selnero.message.Msg_RideInfo>();
    private int isNewAdd_ = 0;
    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned unchanged by
    /// SerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds a SoulIndex and a repeated list of integer attribute values, as fields 1 and 2.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulCheckUpgradeAttr : PacketDistributed {
    public const int soulIndexFieldNumber = 1;
    private bool hasSoulIndex;
    public bool HasSoulIndex {
      get { return hasSoulIndex; }
    }
    public int SoulIndex {
      get { return soulIndex_; }
      set { SetSoulIndex(value); }
    }
    public void SetSoulIndex(int value) {
      hasSoulIndex = true;
      soulIndex_ = value;
    }

    public const int attrValueFieldNumber = 2;
    public global::System.Collections.Generic.IList<int> attrValueList {
      get { return pbc::Lists.AsReadOnly(attrValue_); }
    }
    public int attrValueCount {
      get { return attrValue_.Count; }
    }
    public int GetAttrValue(int index) {
      return attrValue_[index];
    }
    public void AddAttrValue(int value) {
      attrValue_.Add(value);
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasSoulIndex ? pb::CodedOutputStream.ComputeInt32Size(1, SoulIndex) : 0;
      {
        int dataSize = 0;
        foreach (int element in attrValueList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Repeated ints are written unpacked, one tag per element, and field 2's tag fits in one
        // byte, hence one extra byte per entry: values {3, 300} give (1 + 1) + (1 + 2) = 5 bytes.
        size += 1 * attrValue_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasSoulIndex) {
        output.WriteInt32(1, SoulIndex);
      }
      // An empty list writes nothing, so on the wire an empty list and an absent one look the
      // same.
      if (attrValue_.Count > 0) {
        foreach (int element in attrValueList) {
          output.WriteInt32(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulCheckUpgradeAttr _this = (GCRetSoulCheckUpgradeAttr) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.SoulIndex = input.ReadInt32();
            break;
          }
          // 16 is field 2 as a varint; each occurrence appends one value, so attrValueList keeps
          // the order the values had on the wire.
          case 16: {
            _this.AddAttrValue(input.ReadInt32());
            break;
          }
        }
      }
    }


    /// <summary>
    /// The class has no nested messages, so there is nothing to check.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

    private int soulIndex_ = 0;
    private pbc::PopsicleList<int> attrValue_ = new pbc::PopsicleList<int>();
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Combines a return code, a player id, a list of Msg_SoulInfo, BasePower, RetType and a repeated
  /// list of defence positions, as fields 1 through 6.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulData : PacketDistributed {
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

    public const int soulsFieldNumber = 3;
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_SoulInfo> soulsList {
      get { return pbc::Lists.AsReadOnly(souls_); }
    }
    public int soulsCount {
      get { return souls_.Count; }
    }
    public global::selnero.message.Msg_SoulInfo GetSouls(int index) {
      return souls_[index];
    }
    public void AddSouls(global::selnero.message.Msg_SoulInfo value) {
      souls_.Add(value);
    }

    public const int basePowerFieldNumber = 4;
    private bool hasBasePower;
    public bool HasBasePower {
      get { return hasBasePower; }
    }
    public int BasePower {
      get { return basePower_; }
      set { SetBasePower(value); }
    }
    public void SetBasePower(int value) {
      hasBasePower = true;
      basePower_ = value;
    }

    public const int retTypeFieldNumber = 5;
    private bool hasRetType;
    public bool HasRetType {
      get { return hasRetType; }
    }
    public int RetType {
      get { return retType_; }
      set { SetRetType(value); }
    }
    public void SetRetType(int value) {
      hasRetType = true;
      retType_ = value;
    }

    public const int defencePosFieldNumber = 6;
    public global::System.Collections.Generic.IList<int> defencePosList {
      get { return pbc::Lists.AsReadOnly(defencePos_); }
    }
    public int defencePosCount {
      get { return defencePos_.Count; }
    }
    public int GetDefencePos(int index) {
      return defencePos_[index];
    }
    public void AddDefencePos(int value) {
      defencePos_.Add(value);
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasRetCode ? pb::CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
      size += hasPlayerId ? pb::CodedOutputStream.ComputeInt32Size(2, PlayerId) : 0;
      // Each soul entry is sized like the ride entries in GCRetRideData: tag, varint length and
      // body.
      foreach (global::selnero.message.Msg_SoulInfo element in soulsList) {
        int serializedSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) +
        pb::CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
      }
      size += hasBasePower ? pb::CodedOutputStream.ComputeInt32Size(4, BasePower) : 0;
      size += hasRetType ? pb::CodedOutputStream.ComputeInt32Size(5, RetType) : 0;
      {
        int dataSize = 0;
        foreach (int element in defencePosList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Same one-byte-per-tag rule as the other repeated int fields: field 6 gives tag 48, still
        // below 128, so each tag takes a single byte.
        size += 1 * defencePos_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (hasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      // Souls are written between PlayerId and BasePower so that the output follows field-number
      // order, as the size sum does.
      foreach (global::selnero.message.Msg_SoulInfo element in soulsList) {
        output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (hasBasePower) {
        output.WriteInt32(4, BasePower);
      }
      if (hasRetType) {
        output.WriteInt32(5, RetType);
      }
      if (defencePos_.Count > 0) {
        foreach (int element in defencePosList) {
          output.WriteInt32(6, element);
        }
      }
    }
    /// <summary>
    /// Same read loop as the other messages; tags 40 and 48 are fields 5 and 6 as varints, and
    /// defence positions append in wire order.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulData _this = (GCRetSoulData) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 26: {
            global::selnero.message.Msg_SoulInfo element = new global::selnero.message.Msg_SoulInfo();
            input.ReadMessage(element);
            _this.AddSouls(element);
            break;
          }
          case 32: {
            _this.BasePower = input.ReadInt32();
            break;
          }
          case 40: {
            _this.RetType = input.ReadInt32();
            break;
          }
          case 48: {
            _this.AddDefencePos(input.ReadInt32());
            break;
          }
        }
      }
    }


    /// <summary>
    /// Only the souls list holds nested messages, so it is the only thing checked.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_SoulInfo element in soulsList)
        if (!element.IsInitialized()) return false;
      return true;
    }

    private int retCode_ = 0;
    private int playerId_ = 0;
    private pbc::PopsicleList<global::selnero.message.Msg_SoulInfo> souls_ = new pbc::PopsicleList<global::selnero.message.Msg_SoulInfo>();
    private int basePower_ = 0;
    private int retType_ = 0;
    private pbc::PopsicleList<int> defencePos_ = new pbc::PopsicleList<int>();
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds only a repeated list of active positions in field 1, so an instance with no positions
  /// encodes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulDefencePos : PacketDistributed {
    public const int activePosFieldNumber = 1;
    public global::System.Collections.Generic.IList<int> activePosList {
      get { return pbc::Lists.AsReadOnly(activePos_); }
    }
    public int activePosCount {
      get { return activePos_.Count; }
    }
    public int GetActivePos(int index) {
      return activePos_[index];
    }
    public void AddActivePos(int value) {
      activePos_.Add(value);
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        foreach (int element in activePosList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element: positions {1, 2, 3} encode to 3 * (1 + 1) = 6 bytes.
        size += 1 * activePos_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (activePos_.Count > 0) {
        foreach (int element in activePosList) {
          output.WriteInt32(1, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulDefencePos _this = (GCRetSoulDefencePos) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // 8 is field 1 as a varint; each occurrence appends one position.
          case 8: {
            _this.AddActivePos(input.ReadInt32());
            break;
          }
        }
      }
    }


    public override bool IsInitialized() {
      return true;
    }

    private pbc::PopsicleList<int> activePos_ = new pbc::PopsicleList<int>();
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Carries a return code, a soul index and a single nested Msg_SoulInfo in field 3.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulRank : PacketDistributed {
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

    public const int soulIndexFieldNumber = 2;
    private bool hasSoulIndex;
    public bool HasSoulIndex {
      get { return hasSoulIndex; }
    }
    public int SoulIndex {
      get { return soulIndex_; }
      set { SetSoulIndex(value); }
    }
    public void SetSoulIndex(int value) {
      hasSoulIndex = true;
      soulIndex_ = value;
    }

    public const int rankSoulDataFieldNumber = 3;
    private bool hasRankSoulData;
    public bool HasRankSoulData {
      get { return hasRankSoulData; }
    }
    /// <summary>
    /// Starts as an empty Msg_SoulInfo from the field initializer, so reading it before any
    /// assignment gives that empty instance.
    /// </summary>
    public global::selnero.message.Msg_SoulInfo RankSoulData {
      get { return rankSoulData_; }
      set { SetRankSoulData(value); }
    }
    public void SetRankSoulData(global::selnero.message.Msg_SoulInfo value) {
      hasRankSoulData = true;
      rankSoulData_ = value;
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasRetCode ? pb::CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
      size += hasSoulIndex ? pb::CodedOutputStream.ComputeInt32Size(2, SoulIndex) : 0;
      {
        // Unlike the scalar fields, the nested message is counted without checking
        // hasRankSoulData, so an unset instance still adds the tag, the length byte and the size
        // of the empty message.
        int serializedSize = RankSoulData.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(3) +
        pb::CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (hasSoulIndex) {
        output.WriteInt32(2, SoulIndex);
      }
      // Written without a has-check, to match SerializedSize; the length prefix again comes from
      // RankSoulData.SerializedSize() so that it agrees with the bytes RankSoulData.WriteTo emits.
      output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)RankSoulData.SerializedSize());
      RankSoulData.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulRank _this = (GCRetSoulRank) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.SoulIndex = input.ReadInt32();
            break;
          }
          // If field 3 appears more than once, each occurrence replaces RankSoulData with a newly
          // decoded message instead of merging into the earlier one.
          case 26: {
            global::selnero.message.Msg_SoulInfo element = new global::selnero.message.Msg_SoulInfo();
            input.ReadMessage(element);
            _this.RankSoulData = element;
            break;
          }
        }
      }
    }


    /// <summary>
    /// Checks the nested message only once HasRankSoulData is set; the default empty instance is
    /// not inspected.
    /// </summary>
    public override bool IsInitialized() {
      if (HasRankSoulData) {
        if (!RankSoulData.IsInitialized()) return false;
      }
      return true;
    }

    private int retCode_ = 0;
    private int soulIndex_ = 0;
    private global::selnero.message.Msg_SoulInfo rankSoulData_ = new global::selnero.message.Msg_SoulInfo();
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Carries a SoulIndex and two repeated int lists, attrValue in field 2 and ciritiveType in field
  /// 3; no code here ties their lengths together.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulUpgradeAttr : PacketDistributed {
    public const int soulIndexFieldNumber = 1;
    private bool hasSoulIndex;
    public bool HasSoulIndex {
      get { return hasSoulIndex; }
    }
    public int SoulIndex {
      get { return soulIndex_; }
      set { SetSoulIndex(value); }
    }
    public void SetSoulIndex(int value) {
      hasSoulIndex = true;
      soulIndex_ = value;
    }

    public const int attrValueFieldNumber = 2;
    public global::System.Collections.Generic.IList<int> attrValueList {
      get { return pbc::Lists.AsReadOnly(attrValue_); }
    }
    public int attrValueCount {
      get { return attrValue_.Count; }
    }
    public int GetAttrValue(int index) {
      return attrValue_[index];
    }
    public void AddAttrValue(int value) {
      attrValue_.Add(value);
    }

    public const int ciritiveTypeFieldNumber = 3;
    public global::System.Collections.Generic.IList<int> ciritiveTypeList {
      get { return pbc::Lists.AsReadOnly(ciritiveType_); }
    }
    public int ciritiveTypeCount {
      get { return ciritiveType_.Count; }
    }
    public int GetCiritiveType(int index) {
      return ciritiveType_[index];
    }
    public void AddCiritiveType(int value) {
      ciritiveType_.Add(value);
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasSoulIndex ? pb::CodedOutputStream.ComputeInt32Size(1, SoulIndex) : 0;
      {
        int dataSize = 0;
        foreach (int element in attrValueList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * attrValue_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in ciritiveTypeList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * ciritiveType_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasSoulIndex) {
        output.WriteInt32(1, SoulIndex);
      }
      if (attrValue_.Count > 0) {
        foreach (int element in attrValueList) {
          output.WriteInt32(2, element);
        }
      }
      // Field 3 values follow all field 2 values, keeping the output in field-number order.
      if (ciritiveType_.Count > 0) {
        foreach (int element in ciritiveTypeList) {
          output.WriteInt32(3, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulUpgradeAttr _this = (GCRetSoulUpgradeAttr) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.SoulIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _this.AddAttrValue(input.ReadInt32());
            break;
          }
          // 24 is field 3 as a varint; values append to ciritiveType_ independently of attrValue_,
          // so the two counts can differ.
          case 24: {
            _this.AddCiritiveType(input.ReadInt32());
            break;
          }
        }
      }
    }


    public override bool IsInitialized() {
      return true;
    }

    private int soulIndex_ = 0;
    private pbc::PopsicleList<int> attrValue_ = new pbc::PopsicleList<int>();
    private pbc::PopsicleList<int> ciritiveType_ = new pbc::PopsicleList<int>();
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// A flat message of four optional ints (soul index, skill index, skill id, result) with no lists
  /// or nested messages.
  /// </summary>
  [global::System.Serializable]
  public class GCRetSoulUpgradeSkill : PacketDistributed {
    public const int soulIndexFieldNumber = 1;
    private bool hasSoulIndex;
    public bool HasSoulIndex {
      get { return hasSoulIndex; }
    }
    public int SoulIndex {
      get { return soulIndex_; }
      set { SetSoulIndex(value); }
    }
    public void SetSoulIndex(int value) {
      hasSoulIndex = true;
      soulIndex_ = value;
    }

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

    public const int skillIdFieldNumber = 3;
    private bool hasSkillId;
    public bool HasSkillId {
      get { return hasSkillId; }
    }
    public int SkillId {
      get { return skillId_; }
      set { SetSkillId(value); }
    }
    public void SetSkillId(int value) {
      hasSkillId = true;
      skillId_ = value;
    }

    public const int resultFieldNumber = 4;
    private bool hasResult;
    public bool HasResult {
      get { return hasResult; }
    }
    public int Result {
      get { return result_; }
      set { SetResult(value); }
    }
    public void SetResult(int value) {
      hasResult = true;
      result_ = value;
    }


    /// <summary>
    /// Only present fields count: with SoulIndex = 2 and Result = 1 set and the other two unset,
    /// the size is 2 + 2 = 4 bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasSoulIndex ? pb::CodedOutputStream.ComputeInt32Size(1, SoulIndex) : 0;
      size += hasSkillIndex ? pb::CodedOutputStream.ComputeInt32Size(2, SkillIndex) : 0;
      size += hasSkillId ? pb::CodedOutputStream.ComputeInt32Size(3, SkillId) : 0;
      size += hasResult ? pb::CodedOutputStream.ComputeInt32Size(4, Result) : 0;
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasSoulIndex) {
        output.WriteInt32(1, SoulIndex);
      }
      if (hasSkillIndex) {
        output.WriteInt32(2, SkillIndex);
      }
      if (hasSkillId) {
        output.WriteInt32(3, SkillId);
      }
      if (hasResult) {
        output.WriteInt32(4, Result);
      }
    }
    /// <summary>
    /// Tags 8, 16, 24 and 32 map to fields 1 to 4 as varints; a later duplicate of a field
    /// overwrites the earlier value and sets its has-flag.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSoulUpgradeSkill _this = (GCRetSoulUpgradeSkill) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.SoulIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _this.SkillIndex = input.ReadInt32();
            break;
          }
          case 24: {
            _this.SkillId = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Result = input.ReadInt32();
            break;
          }
        }
      }
    }


    public override bool IsInitialized() {
      return true;
    }

    private int soulIndex_ = 0;
    private int skillIndex_ = 0;
    private int skillId_ = 0;
    private int result_ = 0;
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Carries a return code plus one nested Msg_MoneyMakerInfo in field 2, encoded the same way as
  /// RankSoulData in GCRetSoulRank.
  /// </summary>
  [global::System.Serializable]
  public class GCRewardMoneyMakerRet : PacketDistributed {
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

    public const int infoFieldNumber = 2;
    private bool hasInfo;
    public bool HasInfo {
      get { return hasInfo; }
    }
    public global::selnero.message.Msg_MoneyMakerInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    public void SetInfo(global::selnero.message.Msg_MoneyMakerInfo value) {
      hasInfo = true;
      info_ = value;
    }


    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      size += hasRetCode ? pb::CodedOutputStream.ComputeInt32Size(1, RetCode) : 0;
      {
        // Info is sized whether or not HasInfo is set, since info_ starts as an empty
        // Msg_MoneyMakerInfo.
        int serializedSize = Info.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) +
        pb::CodedOutputStream.ComputeRawVarint32Size((uint)serializedSize) + serializedSize;
      }
      memoizedSerializedSize = size;
      return size;
    }


    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // The tag is (2 << 3) | 2 = 18, the value MergeFrom matches for this field.
      output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)Info.SerializedSize());
      Info.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRewardMoneyMakerRet _this = (GCRewardMoneyMakerRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          // 18 is field 2 length-delimited; the decoded message replaces Info rather than merging
          // into it.
          case 18: {
            global::selnero.message.Msg_MoneyMakerInfo element = new global::selnero.message.Msg_MoneyMakerInfo();
            input.ReadMessage(element);
            _this.Info = element;
            break;
          }
        }
      }
    }


    public override bool IsInitialized() {
      // Nested validation runs only after Info has been assigned.
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }

    private int retCode_ = 0;
    /// <summary>
    /// The default empty instance gives SerializedSize and WriteTo an object to read, since both
    /// access Info without a has-check.
    /// </summary>
    private global::selnero.message.Msg_MoneyMakerInfo info_ = new global::selnero.message.Msg_MoneyMakerInfo();
    private int memoizedSerializedSize = -1;
  }
    #endregion


}
