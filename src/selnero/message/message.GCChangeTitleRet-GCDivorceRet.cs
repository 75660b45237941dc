/*
 * Holds game network messages as classes that each carry a few optional scalar, string or repeated
 * fields and convert themselves to and from the protocol buffers wire format through
 * Google.ProtocolBuffers coded streams. Setting a field through its property or Set method stores
 * the value and raises its presence flag, and for scalar and string fields those flags decide
 * which fields SerializedSize counts and WriteTo emits, in ascending field-number order. MergeFrom
 * reads tags from a CodedInputStream, routes each known tag to the matching setter or list adder
 * on the instance passed in, and returns that instance when ReadTag yields 0. IsInitialized
 * reports false only when a nested message reports false.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;

namespace selnero.message
{
  /// <summary>
  /// Carries a return code, one embedded title record and two title ids. Unlike the scalar fields,
  /// the embedded AddTitle record is counted and written on every serialization whether or not
  /// HasAddTitle is set, so an untouched instance still emits field 2 holding the default
  /// Msg_TitleData built by the field initializer.
  /// </summary>
  [global::System.Serializable]
  public class GCChangeTitleRet : PacketDistributed {
    /// <summary>
    /// Field number 1; combined with the varint wire type 0 it forms the tag byte (1 &lt;&lt; 3) |
    /// 0 = 8 that MergeFrom matches for RetCode.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Presence flag: false until SetRetCode runs, which is what keeps a default 0 off the wire;
    /// nothing in this class sets it back to false.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    #region MarkBool
      public bool HasRetCode {
          get {
              return hasRetCode;
          }
      }
    #endregion
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Both the RetCode property setter and MergeFrom route through here, so a value of 0 that is
    /// set explicitly or decoded still counts as present and is written again by WriteTo.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int addTitleFieldNumber = 2;
    private bool hasAddTitle;
    /// <summary>
    /// Starts as a fresh Msg_TitleData, so AddTitle returns a usable record before anything is
    /// assigned; SerializedSize and WriteTo call into it without a null check.
    /// </summary>
    private global::selnero.message.Msg_TitleData addTitle_ = new selnero.message.Msg_TitleData();
    #region MarkBool
      public bool HasAddTitle {
          get {
              return hasAddTitle;
          }
      }
    #endregion
    public global::selnero.message.Msg_TitleData AddTitle {
      get { return addTitle_; }
      set { SetAddTitle(value); }
    }
    /// <summary>
    /// Sets HasAddTitle as well as the value; within this class the flag is read by IsInitialized
    /// but does not gate serialization.
    /// </summary>
    public void SetAddTitle(global::selnero.message.Msg_TitleData value) {
      hasAddTitle = true;
      addTitle_ = value;
    }

    public const int delTitleIdFieldNumber = 3;
    private bool hasDelTitleId;
    private int delTitleId_ = 0;
    #region MarkBool
      public bool HasDelTitleId {
          get {
              return hasDelTitleId;
          }
      }
    #endregion
    public int DelTitleId {
      get { return delTitleId_; }
      set { SetDelTitleId(value); }
    }
    public void SetDelTitleId(int value) {
      hasDelTitleId = true;
      delTitleId_ = value;
    }

    public const int equipedTitleIdFieldNumber = 4;
    private bool hasEquipedTitleId;
    private int equipedTitleId_ = 0;
    #region MarkBool
      public bool HasEquipedTitleId {
          get {
              return hasEquipedTitleId;
          }
      }
    #endregion
    public int EquipedTitleId {
      get { return equipedTitleId_; }
      set { SetEquipedTitleId(value); }
    }
    public void SetEquipedTitleId(int value) {
      hasEquipedTitleId = true;
      equipedTitleId_ = value;
    }

    /// <summary>
    /// -1 means the size has not been computed yet; the first SerializedSize call replaces it with
    /// the byte count and later calls return that stored number without recomputing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds each present varint field's tag-plus-value size and the framed size of AddTitle. For
    /// example RetCode 1 costs 2 bytes (one tag byte, one value byte), while a negative RetCode
    /// costs 11, because protobuf sign-extends negative int32 values to a 10-byte varint.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasRetCode) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        {
          // The embedded record is framed as tag, varint length, body: a 5-byte title body adds 1
          // + 1 + 5 = 7 bytes; a body of 128 bytes or more needs a two-byte length prefix.
          int msgSize = AddTitle.SerializedSize();
          SerializedSize += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        if (HasDelTitleId) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(3, DelTitleId);
        }
        if (HasEquipedTitleId) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(4, EquipedTitleId);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    /// <summary>
    /// Writes fields in the order and under the conditions SerializedSize uses, so the number of
    /// bytes emitted equals its result; any change to one method must be mirrored in the other.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasRetCode) {
          output.WriteInt32(1, RetCode);
        }
        {
          // Length-delimited framing: the tag (field 2, wire type 2) goes first, then the body
          // length from AddTitle.SerializedSize(), then the body, so a reader can consume exactly
          // that many bytes as the nested record.
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint)AddTitle.SerializedSize());
          AddTitle.WriteTo(output);
        }
        if (HasDelTitleId) {
          output.WriteInt32(3, DelTitleId);
        }
        if (HasEquipedTitleId) {
          output.WriteInt32(4, EquipedTitleId);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Fills the instance passed as _base, which must be a GCChangeTitleRet or the cast throws
    /// InvalidCastException, and returns that same object. Each loop pass reads one tag; tag 0,
    /// which ReadTag returns at end of input, ends the loop.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCChangeTitleRet _message = (global::selnero.message.GCChangeTitleRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          // Tags are (field number << 3) | wire type: 8 is field 1 varint, 18 is field 2
          // length-delimited, 24 and 32 are fields 3 and 4 varint. Going through the properties
          // raises each Has flag as the value lands.
          case 8: {
            _message.RetCode = input.ReadInt32();
            break;
          }
          case 18: {
            // A new record is built for every field-2 occurrence and replaces AddTitle, so if the
            // stream holds field 2 twice the later one wins instead of being merged into the
            // earlier one.
            global::selnero.message.Msg_TitleData subMessage = new global::selnero.message.Msg_TitleData();
						input.ReadMessage(subMessage);
						_message.AddTitle = subMessage;
            break;
          }
          case 24: {
            _message.DelTitleId = input.ReadInt32();
            break;
          }
          case 32: {
            _message.EquipedTitleId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 /// <summary>
 /// Checks the nested title record only when HasAddTitle is set, so a message whose AddTitle was
 /// never assigned reports true even though WriteTo still emits the default record.
 /// </summary>
 public override bool IsInitialized() {
 		
        if (HasAddTitle) {
          if (!AddTitle.IsInitialized()) return false;
        }
       return true;
     }
  }

  /// <summary>
  /// Two optional int32 fields. RetCode here is field 2, so it travels under tag 16, not the tag 8
  /// GCChangeTitleRet uses for its RetCode; field numbers of equally named members differ between
  /// classes and must not be copied from one to another.
  /// </summary>
  [global::System.Serializable]
  public class GCClearCoolTimeRet : PacketDistributed {
    public const int sceneTypeFieldNumber = 1;
    private bool hasSceneType;
    private int sceneType_ = 0;
    #region MarkBool
      public bool HasSceneType {
          get {
              return hasSceneType;
          }
      }
    #endregion
    public int SceneType {
      get { return sceneType_; }
      set { SetSceneType(value); }
    }
    public void SetSceneType(int value) {
      hasSceneType = true;
      sceneType_ = value;
    }

    /// <summary>
    /// Field number 2 with varint wire type gives tag (2 &lt;&lt; 3) | 0 = 16, the case MergeFrom
    /// matches for RetCode.
    /// </summary>
    public const int retCodeFieldNumber = 2;
    private bool hasRetCode;
    private int retCode_ = 0;
    #region MarkBool
      public bool HasRetCode {
          get {
              return hasRetCode;
          }
      }
    #endregion
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums only the fields whose flags are set: with SceneType 3 and RetCode 0 both set the result
    /// is 2 + 2 = 4 bytes, and with neither set it is 0, so an empty message serializes to no bytes
    /// at all.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasSceneType) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, SceneType);
        }
        if (HasRetCode) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(2, RetCode);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasSceneType) {
          output.WriteInt32(1, SceneType);
        }
        if (HasRetCode) {
          output.WriteInt32(2, RetCode);
        }
    }

    #region MergeFrom
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCClearCoolTimeRet _message = (global::selnero.message.GCClearCoolTimeRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          // Decoding sets SceneType and RetCode through their properties, so each flag becomes
          // true only for the fields actually present in the stream; fields absent from the stream
          // keep whatever _base already held.
          case 8: {
            _message.SceneType = input.ReadInt32();
            break;
          }
          case 16: {
            _message.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 /// <summary>
 /// Has no nested messages to check, so it always reports true.
 /// </summary>
 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Carries only an optional int32 RetCode as field 1; an instance that never had RetCode set
  /// serializes to zero bytes and decodes back with HasRetCode false.
  /// </summary>
  [global::System.Serializable]
  public class GCCollectExpDailyRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    #region MarkBool
      public bool HasRetCode {
          get {
              return hasRetCode;
          }
      }
    #endregion
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    /// <summary>
    /// Cached size, -1 until the first SerializedSize call; RetCode 300 would cache 3 (one tag byte
    /// plus a two-byte varint, since 300 exceeds 127).
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasRetCode) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasRetCode) {
          output.WriteInt32(1, RetCode);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Only tag 8 (field 1, varint) is mapped to a setter here; a later tag-8 entry overwrites an
    /// earlier RetCode.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCCollectExpDailyRet _message = (global::selnero.message.GCCollectExpDailyRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Carries an int32 type code and three optional strings. A string counts as present once set,
  /// even when set to an empty string, so SetStringParam0("") still sends field 2 as a zero-length
  /// value, while a never-set parameter is omitted and reads back as "".
  /// </summary>
  [global::System.Serializable]
  public class GCCommonData : PacketDistributed {
    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;
    #region MarkBool
      public bool HasType {
          get {
              return hasType;
          }
      }
    #endregion
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }

    public const int stringParam0FieldNumber = 2;
    private bool hasStringParam0;
    /// <summary>
    /// Default is the empty string, so the getter returns "" rather than null until a value is set
    /// or decoded.
    /// </summary>
    private string stringParam0_ = "";
    #region MarkBool
      public bool HasStringParam0 {
          get {
              return hasStringParam0;
          }
      }
    #endregion
    public string StringParam0 {
      get { return stringParam0_; }
      set { SetStringParam0(value); }
    }
    public void SetStringParam0(string value) {
      hasStringParam0 = true;
      stringParam0_ = value;
    }

    public const int stringParam1FieldNumber = 3;
    private bool hasStringParam1;
    private string stringParam1_ = "";
    #region MarkBool
      public bool HasStringParam1 {
          get {
              return hasStringParam1;
          }
      }
    #endregion
    public string StringParam1 {
      get { return stringParam1_; }
      set { SetStringParam1(value); }
    }
    public void SetStringParam1(string value) {
      hasStringParam1 = true;
      stringParam1_ = value;
    }

    public const int stringParam2FieldNumber = 4;
    private bool hasStringParam2;
    private string stringParam2_ = "";
    #region MarkBool
      public bool HasStringParam2 {
          get {
              return hasStringParam2;
          }
      }
    #endregion
    public string StringParam2 {
      get { return stringParam2_; }
      set { SetStringParam2(value); }
    }
    public void SetStringParam2(string value) {
      hasStringParam2 = true;
      stringParam2_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Each string costs a tag byte, a varint length and its UTF-8 bytes: Type 1 plus StringParam0
    /// "abc" gives 2 + (1 + 1 + 3) = 7 bytes. Length is counted in encoded bytes, so a non-ASCII
    /// character can add more than one byte.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasType) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasStringParam0) {
          SerializedSize += pb::CodedOutputStream.ComputeStringSize(2, StringParam0);
        }
        if (HasStringParam1) {
          SerializedSize += pb::CodedOutputStream.ComputeStringSize(3, StringParam1);
        }
        if (HasStringParam2) {
          SerializedSize += pb::CodedOutputStream.ComputeStringSize(4, StringParam2);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    /// <summary>
    /// Emits the strings through WriteString, which writes the UTF-8 length and bytes that
    /// ComputeStringSize counted.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasType) {
          output.WriteInt32(1, Type);
        }
        if (HasStringParam0) {
          output.WriteString(2, StringParam0);
        }
        if (HasStringParam1) {
          output.WriteString(3, StringParam1);
        }
        if (HasStringParam2) {
          output.WriteString(4, StringParam2);
        }
    }

    #region MergeFrom
    /// <summary>
    /// If a string field appears twice in the stream, the later value replaces the earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCCommonData _message = (global::selnero.message.GCCommonData)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.Type = input.ReadInt32();
            break;
          }
          // String fields use wire type 2, so fields 2, 3 and 4 arrive as tags 18, 26 and 34;
          // ReadString decodes the length-prefixed UTF-8 bytes.
          case 18: {
            _message.StringParam0 = input.ReadString();
            break;
          }
          case 26: {
            _message.StringParam1 = input.ReadString();
            break;
          }
          case 34: {
            _message.StringParam2 = input.ReadString();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Four optional int32 counters in fields 1 to 4 with no nested data, so size and output depend
  /// only on which Has flags are set and the magnitude of each value.
  /// </summary>
  [global::System.Serializable]
  public class GCCopyBattleInfoRet : PacketDistributed {
    public const int currBatchFieldNumber = 1;
    private bool hasCurrBatch;
    private int currBatch_ = 0;
    #region MarkBool
      public bool HasCurrBatch {
          get {
              return hasCurrBatch;
          }
      }
    #endregion
    public int CurrBatch {
      get { return currBatch_; }
      set { SetCurrBatch(value); }
    }
    public void SetCurrBatch(int value) {
      hasCurrBatch = true;
      currBatch_ = value;
    }

    public const int currGradeFieldNumber = 2;
    private bool hasCurrGrade;
    private int currGrade_ = 0;
    #region MarkBool
      public bool HasCurrGrade {
          get {
              return hasCurrGrade;
          }
      }
    #endregion
    public int CurrGrade {
      get { return currGrade_; }
      set { SetCurrGrade(value); }
    }
    public void SetCurrGrade(int value) {
      hasCurrGrade = true;
      currGrade_ = value;
    }

    public const int totalKillNpcNumFieldNumber = 3;
    private bool hasTotalKillNpcNum;
    private int totalKillNpcNum_ = 0;
    #region MarkBool
      public bool HasTotalKillNpcNum {
          get {
              return hasTotalKillNpcNum;
          }
      }
    #endregion
    public int TotalKillNpcNum {
      get { return totalKillNpcNum_; }
      set { SetTotalKillNpcNum(value); }
    }
    public void SetTotalKillNpcNum(int value) {
      hasTotalKillNpcNum = true;
      totalKillNpcNum_ = value;
    }

    public const int totalKillNpcExpFieldNumber = 4;
    private bool hasTotalKillNpcExp;
    private int totalKillNpcExp_ = 0;
    #region MarkBool
      public bool HasTotalKillNpcExp {
          get {
              return hasTotalKillNpcExp;
          }
      }
    #endregion
    public int TotalKillNpcExp {
      get { return totalKillNpcExp_; }
      set { SetTotalKillNpcExp(value); }
    }
    public void SetTotalKillNpcExp(int value) {
      hasTotalKillNpcExp = true;
      totalKillNpcExp_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: CurrBatch 2, CurrGrade 1, TotalKillNpcNum 150 and TotalKillNpcExp 5000 give 2 + 2 +
    /// 3 + 3 = 10 bytes, because 150 and 5000 each need a two-byte varint.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasCurrBatch) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, CurrBatch);
        }
        if (HasCurrGrade) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(2, CurrGrade);
        }
        if (HasTotalKillNpcNum) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(3, TotalKillNpcNum);
        }
        if (HasTotalKillNpcExp) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(4, TotalKillNpcExp);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasCurrBatch) {
          output.WriteInt32(1, CurrBatch);
        }
        if (HasCurrGrade) {
          output.WriteInt32(2, CurrGrade);
        }
        if (HasTotalKillNpcNum) {
          output.WriteInt32(3, TotalKillNpcNum);
        }
        if (HasTotalKillNpcExp) {
          output.WriteInt32(4, TotalKillNpcExp);
        }
    }

    #region MergeFrom
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCCopyBattleInfoRet _message = (global::selnero.message.GCCopyBattleInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          // Tags 8, 16, 24 and 32 are fields 1 through 4 with varint wire type; each assignment
          // raises the matching Has flag.
          case 8: {
            _message.CurrBatch = input.ReadInt32();
            break;
          }
          case 16: {
            _message.CurrGrade = input.ReadInt32();
            break;
          }
          case 24: {
            _message.TotalKillNpcNum = input.ReadInt32();
            break;
          }
          case 32: {
            _message.TotalKillNpcExp = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Holds two repeated lists of Msg_DamageInfo records plus an int32 type, an int64 value and
  /// another int32. The lists have no presence flag: an empty list contributes nothing, and each
  /// element is sent as its own length-delimited field-2 or field-3 entry.
  /// </summary>
  [global::System.Serializable]
  public class GCDamageList : PacketDistributed {
    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;
    #region MarkBool
      public bool HasType {
          get {
              return hasType;
          }
      }
    #endregion
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }

    public const int damageListFieldNumber = 2;
    private pbc::PopsicleList<global::selnero.message.Msg_DamageInfo> damageList_ = new pbc::PopsicleList<global::selnero.message.Msg_DamageInfo>();

    /// <summary>
    /// Returns a read-only wrapper over the list, so elements can't be added or removed through it;
    /// appending goes through AddDamageList.
    /// </summary>
    public global::System.Collections.Generic.IList<global::selnero.message.Msg_DamageInfo> damageListList {
      get { return pbc::Lists.AsReadOnly(damageList_); }
    }
    public int damageListCount {
      get { return damageList_.Count; }
    }
    public global::selnero.message.Msg_DamageInfo GetDamageList(int index) {
      return damageList_[index];
    }
    /// <summary>
    /// Appends to the end, so elements keep the order they were added or decoded in, and duplicates
    /// are kept.
    /// </summary>
    public void AddDamageList(global::selnero.message.Msg_DamageInfo value) {
      damageList_.Add(value);
    }

    public const int gangDamageListFieldNumber = 3;
    private pbc::PopsicleList<global::selnero.message.Msg_DamageInfo> gangDamageList_ = new pbc::PopsicleList<global::selnero.message.Msg_DamageInfo>();

    public global::System.Collections.Generic.IList<global::selnero.message.Msg_DamageInfo> gangDamageListList {
      get { return pbc::Lists.AsReadOnly(gangDamageList_); }
    }
    public int gangDamageListCount {
      get { return gangDamageList_.Count; }
    }
    public global::selnero.message.Msg_DamageInfo GetGangDamageList(int index) {
      return gangDamageList_[index];
    }
    public void AddGangDamageList(global::selnero.message.Msg_DamageInfo value) {
      gangDamageList_.Add(value);
    }

    public const int myGangInfoFieldNumber = 4;
    private bool hasMyGangInfo;
    /// <summary>
    /// Int64 field: ComputeInt64Size, WriteInt64 and ReadInt64 handle it, and negative values take
    /// a 10-byte varint as with the int32 fields.
    /// </summary>
    private long myGangInfo_ = 0L;
    #region MarkBool
      public bool HasMyGangInfo {
          get {
              return hasMyGangInfo;
          }
      }
    #endregion
    public long MyGangInfo {
      get { return myGangInfo_; }
      set { SetMyGangInfo(value); }
    }
    public void SetMyGangInfo(long value) {
      hasMyGangInfo = true;
      myGangInfo_ = value;
    }

    public const int myInfoFieldNumber = 5;
    private bool hasMyInfo;
    private int myInfo_ = 0;
    #region MarkBool
      public bool HasMyInfo {
          get {
              return hasMyInfo;
          }
      }
    #endregion
    public int MyInfo {
      get { return myInfo_; }
      set { SetMyInfo(value); }
    }
    public void SetMyInfo(int value) {
      hasMyInfo = true;
      myInfo_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Every list element costs its tag byte, a varint length and its own size: two damage entries
    /// of 6 and 8 bytes add (1 + 1 + 6) + (1 + 1 + 8) = 18 bytes. The element sizes come from each
    /// Msg_DamageInfo's SerializedSize.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasType) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        foreach (global::selnero.message.Msg_DamageInfo element in damageListList) {
          int msgSize = element.SerializedSize();
          SerializedSize += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        foreach (global::selnero.message.Msg_DamageInfo element in gangDamageListList) {
          int msgSize = element.SerializedSize();
          SerializedSize += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
        }
        if (HasMyGangInfo) {
          SerializedSize += pb::CodedOutputStream.ComputeInt64Size(4, MyGangInfo);
        }
        if (HasMyInfo) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(5, MyInfo);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasType) {
          output.WriteInt32(1, Type);
        }
        // Writes each element as tag, length, body in list order; the length is asked of the
        // element again here, so it must give the same value that SerializedSize summed.
        foreach (global::selnero.message.Msg_DamageInfo element in damageListList) {
          output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint)element.SerializedSize());
          element.WriteTo(output);
        }
        foreach (global::selnero.message.Msg_DamageInfo element in gangDamageListList) {
          output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
          output.WriteRawVarint32((uint)element.SerializedSize());
          element.WriteTo(output);
        }
        if (HasMyGangInfo) {
          output.WriteInt64(4, MyGangInfo);
        }
        if (HasMyInfo) {
          output.WriteInt32(5, MyInfo);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Merges into whatever _base already holds: lists are appended to, not cleared, so decoding
    /// into a reused instance keeps its earlier elements.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDamageList _message = (global::selnero.message.GCDamageList)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.Type = input.ReadInt32();
            break;
          }
          // Each tag-18 or tag-26 occurrence decodes one new Msg_DamageInfo and appends it to the
          // matching list, so repeated entries accumulate rather than replace one another.
          case 18: {
							global::selnero.message.Msg_DamageInfo element = new global::selnero.message.Msg_DamageInfo();
							input.ReadMessage(element);
							_message.AddDamageList(element);
						  break;
          }
          case 26: {
							global::selnero.message.Msg_DamageInfo element = new global::selnero.message.Msg_DamageInfo();
							input.ReadMessage(element);
							_message.AddGangDamageList(element);
						  break;
          }
          // Tag 32 is field 4 read as int64; tag 40 is field 5, (5 << 3) | 0.
          case 32: {
            _message.MyGangInfo = input.ReadInt64();
            break;
          }
          case 40: {
            _message.MyInfo = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 /// <summary>
 /// Returns false as soon as any element of either list reports itself uninitialized; empty lists
 /// pass.
 /// </summary>
 public override bool IsInitialized() {
 		
        foreach (global::selnero.message.Msg_DamageInfo element in damageListList) {
          if (!element.IsInitialized()) return false     ;}
        foreach (global::selnero.message.Msg_DamageInfo element in gangDamageListList) {
          if (!element.IsInitialized()) return false     ;}
       return true;
     }
  }

  /// <summary>
  /// Carries one optional int32 Index as field 1; a set Index of 0 is still sent as two bytes,
  /// while an unset one sends nothing.
  /// </summary>
  [global::System.Serializable]
  public class GCDeleteRideRet : PacketDistributed {
    public const int indexFieldNumber = 1;
    private bool hasIndex;
    private int index_ = 0;
    #region MarkBool
      public bool HasIndex {
          get {
              return hasIndex;
          }
      }
    #endregion
    public int Index {
      get { return index_; }
      set { SetIndex(value); }
    }
    public void SetIndex(int value) {
      hasIndex = true;
      index_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasIndex) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, Index);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasIndex) {
          output.WriteInt32(1, Index);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Fills and returns the GCDeleteRideRet passed in; each tag-8 entry reassigns Index, so the
    /// last occurrence wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDeleteRideRet _message = (global::selnero.message.GCDeleteRideRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.Index = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Holds two lists of int64 values, fields 1 and 2, each element written as its own tagged varint
  /// rather than as one packed block. Nothing here ties the two lists to equal length or pairs
  /// elements by index.
  /// </summary>
  [global::System.Serializable]
  public class GCDeleteWeddingInvation : PacketDistributed {
    public const int manGuidFieldNumber = 1;
    private pbc::PopsicleList<long> manGuid_ = new pbc::PopsicleList<long>();

    public global::System.Collections.Generic.IList<long> manGuidList {
      get { return pbc::Lists.AsReadOnly(manGuid_); }
    }
    public int manGuidCount {
      get { return manGuid_.Count; }
    }
    public long GetManGuid(int index) {
      return manGuid_[index];
    }
    public void AddManGuid(long value) {
      manGuid_.Add(value);
    }

    public const int womanGuidFieldNumber = 2;
    private pbc::PopsicleList<long> womanGuid_ = new pbc::PopsicleList<long>();

    public global::System.Collections.Generic.IList<long> womanGuidList {
      get { return pbc::Lists.AsReadOnly(womanGuid_); }
    }
    public int womanGuidCount {
      get { return womanGuid_.Count; }
    }
    public long GetWomanGuid(int index) {
      return womanGuid_[index];
    }
    public void AddWomanGuid(long value) {
      womanGuid_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Per list, adds the varint size of every value plus one byte per element for its tag, since
    /// tags 8 and 16 each fit in one byte. For manGuid {1, 300} that is (1 + 2) + 2 = 5 bytes;
    /// empty lists add 0.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        {
          int dataSize = 0;
          foreach (long element in manGuidList) {
            dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
          }
          SerializedSize += dataSize;
          SerializedSize += manGuid_.Count;
	  	  }
        {
          int dataSize = 0;
          foreach (long element in womanGuidList) {
            dataSize += pb::CodedOutputStream.ComputeInt64SizeNoTag(element);
          }
          SerializedSize += dataSize;
          SerializedSize += womanGuid_.Count;
	  	  }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        // Each value is written with its own tag, WriteInt64(1, ...) or WriteInt64(2, ...),
        // matching the one-tag-byte-per-element count in SerializedSize.
        if (manGuid_.Count > 0) {
          foreach (long element in manGuidList) {
            output.WriteInt64(1, element);
          }
        }
        if (womanGuid_.Count > 0) {
          foreach (long element in womanGuidList) {
            output.WriteInt64(2, element);
          }
        }
    }

    #region MergeFrom
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDeleteWeddingInvation _message = (global::selnero.message.GCDeleteWeddingInvation)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          // Tags 8 and 16 are fields 1 and 2 with varint wire type; each occurrence appends one
          // value, so a stream with three tag-8 entries yields three manGuid entries in stream
          // order.
          case 8: {
            _message.AddManGuid(input.ReadInt64());
            break;
          }
          case 16: {
            _message.AddWomanGuid(input.ReadInt64());
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Carries one optional int32 WingId as field 1 under tag 8.
  /// </summary>
  [global::System.Serializable]
  public class GCDeleteWing : PacketDistributed {
    public const int wingIdFieldNumber = 1;
    private bool hasWingId;
    private int wingId_ = 0;
    #region MarkBool
      public bool HasWingId {
          get {
              return hasWingId;
          }
      }
    #endregion
    public int WingId {
      get { return wingId_; }
      set { SetWingId(value); }
    }
    public void SetWingId(int value) {
      hasWingId = true;
      wingId_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasWingId) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, WingId);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasWingId) {
          output.WriteInt32(1, WingId);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Each tag-8 entry reassigns WingId, so the last one in the stream wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDeleteWing _message = (global::selnero.message.GCDeleteWing)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.WingId = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Carries one optional int32 DivorceType as field 1; GCDivorceRet keeps the same name in field
  /// 2, so the two classes decode the value from different tags (8 here, 16 there).
  /// </summary>
  [global::System.Serializable]
  public class GCDivorce : PacketDistributed {
    public const int divorceTypeFieldNumber = 1;
    private bool hasDivorceType;
    private int divorceType_ = 0;
    #region MarkBool
      public bool HasDivorceType {
          get {
              return hasDivorceType;
          }
      }
    #endregion
    public int DivorceType {
      get { return divorceType_; }
      set { SetDivorceType(value); }
    }
    public void SetDivorceType(int value) {
      hasDivorceType = true;
      divorceType_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasDivorceType) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, DivorceType);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasDivorceType) {
          output.WriteInt32(1, DivorceType);
        }
    }

    #region MergeFrom
    /// <summary>
    /// The cast requires a GCDivorce; field 1 under tag 8 is the only one mapped to a setter.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDivorce _message = (global::selnero.message.GCDivorce)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.DivorceType = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

  /// <summary>
  /// Pairs a RetCode in field 1 with DivorceType in field 2, both optional int32 values.
  /// </summary>
  [global::System.Serializable]
  public class GCDivorceRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    #region MarkBool
      public bool HasRetCode {
          get {
              return hasRetCode;
          }
      }
    #endregion
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public const int divorceTypeFieldNumber = 2;
    private bool hasDivorceType;
    private int divorceType_ = 0;
    #region MarkBool
      public bool HasDivorceType {
          get {
              return hasDivorceType;
          }
      }
    #endregion
    public int DivorceType {
      get { return divorceType_; }
      set { SetDivorceType(value); }
    }
    public void SetDivorceType(int value) {
      hasDivorceType = true;
      divorceType_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Counts the two int32 fields: RetCode 0 and DivorceType 2, both set, give 2 + 2 = 4 bytes.
    /// </summary>
    public override int SerializedSize() {
				int SerializedSize;
      int size = memoizedSerializedSize;
      if (size != -1) return size;

				SerializedSize = 0;
        if (HasRetCode) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasDivorceType) {
          SerializedSize += pb::CodedOutputStream.ComputeInt32Size(2, DivorceType);
        }
      memoizedSerializedSize = SerializedSize;
      return SerializedSize;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasRetCode) {
          output.WriteInt32(1, RetCode);
        }
        if (HasDivorceType) {
          output.WriteInt32(2, DivorceType);
        }
    }

    #region MergeFrom
    /// <summary>
    /// Reads until tag 0; tag 8 fills RetCode and tag 16 fills DivorceType, both through their
    /// setters so their Has flags are raised.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      global::selnero.message.GCDivorceRet _message = (global::selnero.message.GCDivorceRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _message;
          }
          default: {
            break;
          }
          case 8: {
            _message.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _message.DivorceType = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

 public override bool IsInitialized() {
 		
       return true;
     }
  }

}
