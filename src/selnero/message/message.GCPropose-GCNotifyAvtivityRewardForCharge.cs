/*
 * Defines message classes that each carry zero or more optional fields and convert themselves to
 * and from the Protocol Buffers wire format through the PacketDistributed overrides. Each field
 * pairs a value with a has-flag that only its setter raises. Scalar fields go on the wire only
 * when flagged, while the two nested message fields, Info and CharPos, are written every time. To
 * send, a caller sets fields; SerializedSize then computes and caches the byte count, and WriteTo
 * fills that cache before emitting each field in field-number order. To receive, MergeFrom reads
 * tags from a CodedInputStream into the object passed as _base until it meets tag 0, then returns
 * that same object.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
namespace selnero.message {
  #region messages

  /// <summary>
  ///签订婚约
  /// </summary>
  [System.Serializable]
  public class GCPropose : PacketDistributed {

    /// <summary>
    /// -1 marks the size as not yet computed; any value from 0 up is the cached byte count that
    /// later calls return.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// With no fields the encoded body is empty, so the first call caches 0 and every later call
    /// returns it straight from the cache.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Emits nothing because there are no fields; a zero-length body is what SerializedSize
    /// reported.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Casts _base to GCPropose, so passing any other PacketDistributed subtype throws
    /// InvalidCastException before any input is read.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPropose _this = (GCPropose) _base;
      while (true) {
        // A tag of 0, which ReadTag gives at the end of input, is the only case here, and so the
        // only way out of the loop, since no fields are declared.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    /// <summary>
    /// No fields means nothing can be missing, so the check is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  ///婚约返回
  /// </summary>
  [System.Serializable]
  public class GCProposeRet : PacketDistributed {

    /// <summary>
    /// The field number is shifted left by three and combined with the wire type to form the tag
    /// MergeFrom matches: (1 &lt;&lt; 3) | 0 = 8 for this varint.
    /// </summary>
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Raised only by SetRetCode, whether called directly, through the RetCode property or from
    /// MergeFrom; nothing here clears it, so once true it stays true.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Raises the flag before storing, so even assigning the default 0 makes the field count in
    /// SerializedSize and go on the wire.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    /// <summary>
    /// No setter resets this cache, so the size reflects the fields as they stood at the first
    /// SerializedSize call; set every field before sizing or writing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Only a flagged RetCode adds bytes: one tag byte plus its varint. For example, RetCode 5
      // gives 1 + 1 = 2, while a negative value such as -1 is sign-extended to a 10-byte varint
      // and gives 11.
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// SerializedSize is called first so the cache is filled; RetCode is then written only when
    /// flagged, matching the bytes counted there.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCProposeRet _this = (GCProposeRet) _base;
      while (true) {
        // Each pass reads one tag. Case 8 stores the varint through the RetCode property, raising
        // the has-flag, and a field 1 repeated in the input overwrites the earlier value.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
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
  ///结义基本信息
  /// </summary>
  [System.Serializable]
  public class GCJieYiInfo : PacketDistributed {

    /// <summary>
    /// Name and SubName use tags 10 and 18, that is (1 &lt;&lt; 3) | 2 and (2 &lt;&lt; 3) | 2,
    /// because strings are length-delimited on the wire.
    /// </summary>
    public const int nameFieldNumber = 1;
    private bool hasName;
    /// <summary>
    /// Starts as the empty string, so Name is non-null until a caller assigns null; HasName, not
    /// the value, tells whether the field was set or received.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
      set { SetName(value); }
    }
    public void SetName(string value) {
      hasName = true;
      name_ = value;
    }
    
    public const int subNameFieldNumber = 2;
    private bool hasSubName;
    private string subName_ = "";
    public bool HasSubName {
      get { return hasSubName; }
    }
    public string SubName {
      get { return subName_; }
      set { SetSubName(value); }
    }
    public void SetSubName(string value) {
      hasSubName = true;
      subName_ = value;
    }
    
    public const int timeFieldNumber = 3;
    private bool hasTime;
    private long time_ = 0L;
    public bool HasTime {
      get { return hasTime; }
    }
    public long Time {
      get { return time_; }
      set { SetTime(value); }
    }
    public void SetTime(long value) {
      hasTime = true;
      time_ = value;
    }
    
    public const int jieYiCountFieldNumber = 4;
    private bool hasJieYiCount;
    private int jieYiCount_ = 0;
    public bool HasJieYiCount {
      get { return hasJieYiCount; }
    }
    public int JieYiCount {
      get { return jieYiCount_; }
      set { SetJieYiCount(value); }
    }
    public void SetJieYiCount(int value) {
      hasJieYiCount = true;
      jieYiCount_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // A string costs its tag byte, a varint length and its UTF-8 bytes. A Name of three ASCII
      // letters sizes to 1 + 1 + 3 = 5, and each CJK character adds 3 bytes rather than 1.
      if (HasName) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (HasSubName) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, SubName);
      }
      // Time is a 64-bit varint: values below 128 take 1 byte after the tag, and each further 7
      // bits adds one byte, so a value of 10^12, with 40 significant bits, needs 6 bytes.
      if (HasTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(3, Time);
      }
      if (HasJieYiCount) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, JieYiCount);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes flagged fields in ascending field number, the same order and conditions
    /// SerializedSize used to count them.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasName) {
        output.WriteString(1, Name);
      }
      if (HasSubName) {
        output.WriteString(2, SubName);
      }
      if (HasTime) {
        output.WriteInt64(3, Time);
      }
      if (HasJieYiCount) {
        output.WriteInt32(4, JieYiCount);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCJieYiInfo _this = (GCJieYiInfo) _base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags 10 and 18 carry the strings; 24 and 32 carry the varints for Time and JieYiCount.
        // Each value read goes through its property setter, so the matching has-flag is raised.
        switch (tag) {
          case 0: {
            return _this;
          }
          case 10: {
            _this.Name = input.ReadString();
            break;
          }
          case 18: {
            _this.SubName = input.ReadString();
            break;
          }
          case 24: {
            _this.Time = input.ReadInt64();
            break;
          }
          case 32: {
            _this.JieYiCount = input.ReadInt32();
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
  /// Carries one optional int, Multiple, as field 1; when Multiple is never set, SerializedSize is
  /// 0 and the body is empty.
  /// </summary>
  [System.Serializable]
  public class GCLoadExpDailyTip : PacketDistributed {

    public const int multipleFieldNumber = 1;
    private bool hasMultiple;
    private int multiple_ = 0;
    public bool HasMultiple {
      get { return hasMultiple; }
    }
    public int Multiple {
      get { return multiple_; }
      set { SetMultiple(value); }
    }
    public void SetMultiple(int value) {
      hasMultiple = true;
      multiple_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // For example, Multiple 2 gives 1 tag byte + 1 varint byte = 2, while values from 128 to
      // 16383 need two varint bytes and give 3.
      if (HasMultiple) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Multiple);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMultiple) {
        output.WriteInt32(1, Multiple);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCLoadExpDailyTip _this = (GCLoadExpDailyTip) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is field 1 as a varint; the value is stored through Multiple, so HasMultiple
          // becomes true.
          case 8: {
            _this.Multiple = input.ReadInt32();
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
  ///检查完婚礼状态
  /// </summary>
  [System.Serializable]
  public class GCMarriageInfo : PacketDistributed {

    /// <summary>
    /// Five optional fields numbered 1 to 5. PlayerId, MateCareer and WeddingState are int32
    /// varints, MateName is a string and Time is an int64.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    private int playerId_ = 0;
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
    
    public const int mateNameFieldNumber = 2;
    private bool hasMateName;
    private string mateName_ = "";
    public bool HasMateName {
      get { return hasMateName; }
    }
    public string MateName {
      get { return mateName_; }
      set { SetMateName(value); }
    }
    public void SetMateName(string value) {
      hasMateName = true;
      mateName_ = value;
    }
    
    public const int mateCareerFieldNumber = 3;
    private bool hasMateCareer;
    private int mateCareer_ = 0;
    public bool HasMateCareer {
      get { return hasMateCareer; }
    }
    public int MateCareer {
      get { return mateCareer_; }
      set { SetMateCareer(value); }
    }
    public void SetMateCareer(int value) {
      hasMateCareer = true;
      mateCareer_ = value;
    }
    
    public const int timeFieldNumber = 4;
    private bool hasTime;
    private long time_ = 0L;
    public bool HasTime {
      get { return hasTime; }
    }
    public long Time {
      get { return time_; }
      set { SetTime(value); }
    }
    public void SetTime(long value) {
      hasTime = true;
      time_ = value;
    }
    
    public const int weddingStateFieldNumber = 5;
    private bool hasWeddingState;
    private int weddingState_ = 0;
    public bool HasWeddingState {
      get { return hasWeddingState; }
    }
    public int WeddingState {
      get { return weddingState_; }
      set { SetWeddingState(value); }
    }
    public void SetWeddingState(int value) {
      hasWeddingState = true;
      weddingState_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Sums only flagged fields. For example, PlayerId 300 (2 varint bytes), a four-letter ASCII
      // MateName and WeddingState 1 give (1 + 2) + (1 + 1 + 4) + (1 + 1) = 11 bytes, with unset
      // MateCareer and Time adding nothing.
      if (HasPlayerId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasMateName) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, MateName);
      }
      if (HasMateCareer) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, MateCareer);
      }
      if (HasTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, Time);
      }
      if (HasWeddingState) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, WeddingState);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Field order and conditions mirror SerializedSize, so the bytes written equal the cached
    /// count as long as no field changed in between.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasMateName) {
        output.WriteString(2, MateName);
      }
      if (HasMateCareer) {
        output.WriteInt32(3, MateCareer);
      }
      if (HasTime) {
        output.WriteInt64(4, Time);
      }
      if (HasWeddingState) {
        output.WriteInt32(5, WeddingState);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCMarriageInfo _this = (GCMarriageInfo) _base;
      while (true) {
        uint tag = input.ReadTag();
        // Tags here are 8 for PlayerId, 18 for MateName, 24 for MateCareer, 32 for Time and 40 for
        // WeddingState, each (field number << 3) | wire type, with wire type 2 only for the
        // string.
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 18: {
            _this.MateName = input.ReadString();
            break;
          }
          case 24: {
            _this.MateCareer = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Time = input.ReadInt64();
            break;
          }
          case 40: {
            _this.WeddingState = input.ReadInt32();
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
  /// A reply carrying four optional fields numbered 1 to 4. WeddingState and OrderTime are fields 3
  /// and 4 here but fields 1 and 2 in GCPlayerWeddingInfo, so bytes written by one of these types
  /// do not decode correctly as the other.
  /// </summary>
  [System.Serializable]
  public class GCOrderWeddingRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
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
    
    public const int checkingFieldNumber = 2;
    private bool hasChecking;
    private int checking_ = 0;
    public bool HasChecking {
      get { return hasChecking; }
    }
    public int Checking {
      get { return checking_; }
      set { SetChecking(value); }
    }
    public void SetChecking(int value) {
      hasChecking = true;
      checking_ = value;
    }
    
    public const int weddingStateFieldNumber = 3;
    private bool hasWeddingState;
    private int weddingState_ = 0;
    public bool HasWeddingState {
      get { return hasWeddingState; }
    }
    public int WeddingState {
      get { return weddingState_; }
      set { SetWeddingState(value); }
    }
    public void SetWeddingState(int value) {
      hasWeddingState = true;
      weddingState_ = value;
    }
    
    public const int orderTimeFieldNumber = 4;
    private bool hasOrderTime;
    private long orderTime_ = 0L;
    public bool HasOrderTime {
      get { return hasOrderTime; }
    }
    public long OrderTime {
      get { return orderTime_; }
      set { SetOrderTime(value); }
    }
    public void SetOrderTime(long value) {
      hasOrderTime = true;
      orderTime_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // For example, RetCode 0 and Checking 1 both flagged, with the rest unset, give (1 + 1) + (1
      // + 1) = 4 bytes; a flagged zero still costs its tag and one value byte.
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasChecking) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Checking);
      }
      if (HasWeddingState) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, WeddingState);
      }
      if (HasOrderTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(4, OrderTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasChecking) {
        output.WriteInt32(2, Checking);
      }
      if (HasWeddingState) {
        output.WriteInt32(3, WeddingState);
      }
      if (HasOrderTime) {
        // OrderTime is written as a signed 64-bit varint, so a negative value takes 10 bytes after
        // the tag.
        output.WriteInt64(4, OrderTime);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCOrderWeddingRet _this = (GCOrderWeddingRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          // Tag 16 is field 2 as a varint, (2 << 3) | 0, distinct from the length-delimited 18
          // that other classes here use for field 2.
          case 16: {
            _this.Checking = input.ReadInt32();
            break;
          }
          case 24: {
            _this.WeddingState = input.ReadInt32();
            break;
          }
          case 32: {
            _this.OrderTime = input.ReadInt64();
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
  ///自己的婚期信息返回
  /// </summary>
  [System.Serializable]
  public class GCPlayerWeddingInfo : PacketDistributed {

    /// <summary>
    /// As field 1 here, WeddingState arrives with tag 8 and OrderTime with tag 16.
    /// </summary>
    public const int weddingStateFieldNumber = 1;
    private bool hasWeddingState;
    private int weddingState_ = 0;
    public bool HasWeddingState {
      get { return hasWeddingState; }
    }
    public int WeddingState {
      get { return weddingState_; }
      set { SetWeddingState(value); }
    }
    public void SetWeddingState(int value) {
      hasWeddingState = true;
      weddingState_ = value;
    }
    
    public const int orderTimeFieldNumber = 2;
    private bool hasOrderTime;
    private long orderTime_ = 0L;
    public bool HasOrderTime {
      get { return hasOrderTime; }
    }
    public long OrderTime {
      get { return orderTime_; }
      set { SetOrderTime(value); }
    }
    public void SetOrderTime(long value) {
      hasOrderTime = true;
      orderTime_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasWeddingState) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, WeddingState);
      }
      // OrderTime counts only when flagged; one explicitly set to 0 still costs 2 bytes, the tag
      // plus a single zero byte.
      if (HasOrderTime) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, OrderTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasWeddingState) {
        output.WriteInt32(1, WeddingState);
      }
      if (HasOrderTime) {
        output.WriteInt64(2, OrderTime);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPlayerWeddingInfo _this = (GCPlayerWeddingInfo) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Both cases read varints and store through the properties, so after an input holding
          // only field 2, HasWeddingState is still false and WeddingState keeps its default 0.
          case 8: {
            _this.WeddingState = input.ReadInt32();
            break;
          }
          case 16: {
            _this.OrderTime = input.ReadInt64();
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
  ///金币兑换符石返回码
  /// </summary>
  [System.Serializable]
  public class GCMoneyMakerRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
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
    /// <summary>
    /// Starts as a fresh Msg_MoneyMakerInfo, so Info is non-null by default, while HasInfo stays
    /// false until SetInfo or MergeFrom assigns one.
    /// </summary>
    private Msg_MoneyMakerInfo info_ = new Msg_MoneyMakerInfo();
    public bool HasInfo {
      get { return hasInfo; }
    }
    public Msg_MoneyMakerInfo Info {
      get { return info_; }
      set { SetInfo(value); }
    }
    public void SetInfo(Msg_MoneyMakerInfo value) {
      hasInfo = true;
      info_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Unlike the scalar field, Info is counted without checking HasInfo. It always costs the
      // one-byte tag, a varint length prefix and the nested body: a 10-byte body gives 1 + 1 + 10
      // = 12, and an empty one still gives 2. If Info was set to null, this throws
      // NullReferenceException.
      int a_ = Info.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)a_) + a_;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Writes Info every time as a length-delimited field: tag (2 << 3) | 2 = 18, then the nested
      // size as a raw varint, then the nested bytes. The prefix must equal what Info.WriteTo
      // emits, or a reader will frame the bytes after it wrongly.
      output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)Info.SerializedSize());
      Info.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCMoneyMakerRet _this = (GCMoneyMakerRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 18: {
            // Tag 18 reads the nested message into a fresh instance and then replaces Info, so a
            // second field 2 in the input discards the first rather than merging into it.
            Msg_MoneyMakerInfo temp = new Msg_MoneyMakerInfo();
            input.ReadMessage(temp);
            _this.Info = temp;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      // Delegates to the nested message only when HasInfo is set, even though WriteTo sends Info
      // either way.
      if (HasInfo) {
        if (!Info.IsInitialized()) return false;
      }
      return true;
    }
  }

  /// <summary>
  /// Carries CharId, CharType and a nested Msg_Pos CharPos. As in GCMoneyMakerRet, the nested field
  /// is sized and written whether or not HasCharPos is set.
  /// </summary>
  [System.Serializable]
  public class GCMotionEmpty : PacketDistributed {

    public const int charIdFieldNumber = 1;
    private bool hasCharId;
    private int charId_ = 0;
    public bool HasCharId {
      get { return hasCharId; }
    }
    public int CharId {
      get { return charId_; }
      set { SetCharId(value); }
    }
    public void SetCharId(int value) {
      hasCharId = true;
      charId_ = value;
    }
    
    public const int charTypeFieldNumber = 2;
    private bool hasCharType;
    private int charType_ = 0;
    public bool HasCharType {
      get { return hasCharType; }
    }
    public int CharType {
      get { return charType_; }
      set { SetCharType(value); }
    }
    public void SetCharType(int value) {
      hasCharType = true;
      charType_ = value;
    }
    
    public const int charPosFieldNumber = 3;
    private bool hasCharPos;
    /// <summary>
    /// The default Msg_Pos instance keeps CharPos non-null, so sizing and writing work before any
    /// position is assigned.
    /// </summary>
    private Msg_Pos charPos_ = new Msg_Pos();
    public bool HasCharPos {
      get { return hasCharPos; }
    }
    public Msg_Pos CharPos {
      get { return charPos_; }
      set { SetCharPos(value); }
    }
    public void SetCharPos(Msg_Pos value) {
      hasCharPos = true;
      charPos_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasCharId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CharId);
      }
      if (HasCharType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CharType);
      }
      // Tag 3 fits in one byte, so an N-byte CharPos body adds 1 + varint(N) + N; for N up to 127
      // that is N + 2.
      int a_ = CharPos.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)a_) + a_;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCharId) {
        output.WriteInt32(1, CharId);
      }
      if (HasCharType) {
        output.WriteInt32(2, CharType);
      }
      // The tag written is (3 << 3) | 2 = 26, the same value MergeFrom matches to read CharPos
      // back.
      output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)CharPos.SerializedSize());
      CharPos.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCMotionEmpty _this = (GCMotionEmpty) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.CharId = input.ReadInt32();
            break;
          }
          case 16: {
            _this.CharType = input.ReadInt32();
            break;
          }
          // Reads into a new Msg_Pos and assigns it through CharPos, which raises HasCharPos; the
          // previous position object is replaced, not updated.
          case 26: {
            Msg_Pos temp = new Msg_Pos();
            input.ReadMessage(temp);
            _this.CharPos = temp;
            break;
          }
        }
      }
    }
    /// <summary>
    /// A CharPos that was never flagged is not checked, even though it is still written.
    /// </summary>
    public override bool IsInitialized() {
      if (HasCharPos) {
        if (!CharPos.IsInitialized()) return false;
      }
      return true;
    }
  }

  /// <summary>
  ///穿上时装返回
  /// </summary>
  [System.Serializable]
  public class GCPutOnFashionRet : PacketDistributed {

    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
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
    
    public const int fashionIdFieldNumber = 2;
    private bool hasFashionId;
    private int fashionId_ = 0;
    public bool HasFashionId {
      get { return hasFashionId; }
    }
    public int FashionId {
      get { return fashionId_; }
      set { SetFashionId(value); }
    }
    public void SetFashionId(int value) {
      hasFashionId = true;
      fashionId_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // With both fields set, for example RetCode 0 and FashionId 1001, the size is (1 + 1) + (1 +
      // 2) = 5, since 1001 needs two varint bytes.
      if (HasRetCode) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasFashionId) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, FashionId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasFashionId) {
        output.WriteInt32(2, FashionId);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCPutOnFashionRet _this = (GCPutOnFashionRet) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tags 8 and 16 map to fields 1 and 2; a field appearing more than once keeps its last
          // value.
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.FashionId = input.ReadInt32();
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
  ///通知玩家的活动验证通过后的奖励
  /// </summary>
  [System.Serializable]
  public class GCNotifyAvtivityReward : PacketDistributed {

    /// <summary>
    /// Type, Sort and HaveReward are fields 1, 2 and 3, all int32, so this class has the same wire
    /// layout as GCNotifyAvtivityRewardForCharge; the bytes alone do not tell the two apart.
    /// </summary>
    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    public const int sortFieldNumber = 2;
    private bool hasSort;
    private int sort_ = 0;
    public bool HasSort {
      get { return hasSort; }
    }
    public int Sort {
      get { return sort_; }
      set { SetSort(value); }
    }
    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }
    
    public const int haveRewardFieldNumber = 3;
    private bool hasHaveReward;
    private int haveReward_ = 0;
    public bool HasHaveReward {
      get { return hasHaveReward; }
    }
    public int HaveReward {
      get { return haveReward_; }
      set { SetHaveReward(value); }
    }
    public void SetHaveReward(int value) {
      hasHaveReward = true;
      haveReward_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Each flagged int32 costs one tag byte plus 1 to 5 varint bytes when non-negative, or 10
      // when negative. All three set to small values such as 1, 2 and 0 give 6 bytes.
      if (HasType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
      }
      if (HasSort) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Sort);
      }
      if (HasHaveReward) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, HaveReward);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasSort) {
        output.WriteInt32(2, Sort);
      }
      if (HasHaveReward) {
        output.WriteInt32(3, HaveReward);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCNotifyAvtivityReward _this = (GCNotifyAvtivityReward) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tags 8, 16 and 24 are fields 1 to 3 as varints, each stored through its property so
          // the matching has-flag is raised.
          case 8: {
            _this.Type = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Sort = input.ReadInt32();
            break;
          }
          case 24: {
            _this.HaveReward = input.ReadInt32();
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
  ///通知要抽取活动验证码返回的信息
  /// </summary>
  [System.Serializable]
  public class GCNotifyAvtivityRewardForCharge : PacketDistributed {

    /// <summary>
    /// Has the same field numbers and types as GCNotifyAvtivityReward, so which class decodes a
    /// packet depends on the instance passed to MergeFrom, not on the bytes.
    /// </summary>
    public const int typeFieldNumber = 1;
    private bool hasType;
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    public const int sortFieldNumber = 2;
    private bool hasSort;
    private int sort_ = 0;
    public bool HasSort {
      get { return hasSort; }
    }
    public int Sort {
      get { return sort_; }
      set { SetSort(value); }
    }
    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }
    
    public const int haveRewardFieldNumber = 3;
    private bool hasHaveReward;
    private int haveReward_ = 0;
    public bool HasHaveReward {
      get { return hasHaveReward; }
    }
    public int HaveReward {
      get { return haveReward_; }
      set { SetHaveReward(value); }
    }
    public void SetHaveReward(int value) {
      hasHaveReward = true;
      haveReward_ = value;
    }
    
    /// <summary>
    /// Cached after the first call; assigning Type, Sort or HaveReward afterwards does not refresh
    /// it, so set all fields before the first size or write.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasType) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Type);
      }
      if (HasSort) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, Sort);
      }
      if (HasHaveReward) {
        size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, HaveReward);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      // Calling SerializedSize here fills the cache even when the caller never asked for the size.
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasSort) {
        output.WriteInt32(2, Sort);
      }
      if (HasHaveReward) {
        output.WriteInt32(3, HaveReward);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      GCNotifyAvtivityRewardForCharge _this = (GCNotifyAvtivityRewardForCharge) _base;
      while (true) {
        // Tag 0 ends the message, so an empty input returns _base unchanged with no has-flag
        // raised.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.Type = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Sort = input.ReadInt32();
            break;
          }
          case 24: {
            _this.HaveReward = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// With no nested messages there is nothing to delegate to, so the check is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  
  #endregion
  
}
