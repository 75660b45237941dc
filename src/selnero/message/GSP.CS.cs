/*
 * Defines message classes derived from PacketDistributed that convert their fields to and from the
 * protocol buffer wire format through the Google.ProtocolBuffers coded streams. Each class has up
 * to four fields of type int, long, string or a repeated int list, and each scalar field pairs a
 * value with a has-flag that only its setter raises. SerializedSize and WriteTo include a scalar
 * field only when its flag is set, and WriteTo calls SerializedSize first, which caches its result
 * in memoizedSerializedSize. MergeFrom reads tags until ReadTag yields 0 and switches on the full
 * tag (field number shifted left three bits, ored with the wire type), storing values through the
 * same setters. IsInitialized returns true in every class, so any state counts as complete.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
namespace selnero.message {
  /// <summary>
  /// Two optional int32 fields numbered 1 and 2; a new instance has both flags false and both
  /// values 0, so it serializes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  public class CGAskLansquenetInfo : PacketDistributed {
    #region Fields

    #region Field copySceneId
    /// <summary>
    /// Wire field number of copySceneId; MergeFrom matches it as tag 8, which is 1 &lt;&lt; 3 with
    /// varint wire type 0.
    /// </summary>
    public const int copySceneIdFieldNumber = 1;
    /// <summary>
    /// Raised only by SetCopySceneId and never cleared in this class, so once set the field is
    /// written on every WriteTo, even when its value is 0.
    /// </summary>
    private bool hasCopySceneId;
    #endregion
    #region Field everyIsOk
    public const int everyIsOkFieldNumber = 2;
    private bool hasEveryIsOk;
    #endregion
    #endregion
    #region Properties
    #region Property copySceneId
    public bool HasCopySceneId {
      get {
        return hasCopySceneId;
      }
    }
    /// <summary>
    /// Returns 0 when the field was never set, which looks the same as an explicit 0;
    /// HasCopySceneId is the only way to tell them apart.
    /// </summary>
    public int CopySceneId {
      get {
        return copySceneId_;
      }
      set {
        SetCopySceneId(value);
      }
    }
    /// <summary>
    /// Raises the flag before storing, so assigning 0 still marks the field present; both the
    /// property setter and MergeFrom go through here.
    /// </summary>
    public void SetCopySceneId( int value) {
      hasCopySceneId = true;
      copySceneId_ = value;
    }
    #endregion

    #region Property everyIsOk
    public bool HasEveryIsOk {
      get {
        return hasEveryIsOk;
      }
    }
    public int EveryIsOk {
      get {
        return everyIsOk_;
      }
      set {
        SetEveryIsOk(value);
      }
    }
    /// <summary>
    /// Same pattern for field 2: the flag goes up and repeated calls overwrite the value.
    /// </summary>
    public void SetEveryIsOk( int value) {
      hasEveryIsOk = true;
      everyIsOk_ = value;
    }
    #endregion

    #endregion

    private int copySceneId_ = 0;
    private int everyIsOk_ = 0;
    #region Implementation of IBufferMessage
    /// <summary>
    /// Holds -1 until the first SerializedSize call; a real size is never negative, so -1 marks the
    /// size as not yet computed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums tag bytes plus varint bytes for each present field and caches the total. Example:
    /// CopySceneId 5 and EveryIsOk 300 give (1+1) + (1+2) = 5 bytes; a negative int32 such as -1
    /// takes ten varint bytes, so that field costs 11. The setters do not reset the cache, so all
    /// fields must be set before the first call here or to WriteTo.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      // Absent fields add nothing, which keeps this count equal to what WriteTo emits, since
      // WriteTo skips the same fields.
      if (HasCopySceneId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopySceneId);
      }
      if (HasEveryIsOk) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, EveryIsOk);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes present fields in ascending field-number order, the order SerializedSize counts them;
    /// the first call fills the size cache before any bytes go out.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopySceneId) {
        output.WriteInt32(1, CopySceneId);
      }
      if (HasEveryIsOk) {
        output.WriteInt32(2, EveryIsOk);
      }
    }
    /// <summary>
    /// Casts _base to this type, so any other PacketDistributed throws InvalidCastException. Values
    /// are read into that same object, which is returned, so fields set earlier remain unless the
    /// stream carries them again, and then the later value wins.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGAskLansquenetInfo _resultMessage = (CGAskLansquenetInfo)_base;
      while (true) {
        // Each tag is field number << 3 | wire type; ReadTag gives 0 once the input is used up,
        // and that ends the loop through the case 0 return.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 as a varint; assigning through the property raises HasCopySceneId.
          case 8: {
            _resultMessage.CopySceneId = input.ReadInt32() ;
            break;
          }
          // Tag 16 is field 2 (2 << 3 = 16) as a varint.
          case 16: {
            _resultMessage.EveryIsOk = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field here is required, so a message of any state counts as complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// One optional int32 field, playerId, numbered 1.
  /// </summary>
  [global::System.Serializable]
  public class CGAskMemberSceneId : PacketDistributed {
    #region Fields

    #region Field playerId
    /// <summary>
    /// Field 1, read back in MergeFrom as tag 8.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    #endregion
    #endregion
    #region Properties
    #region Property playerId
    public bool HasPlayerId {
      get {
        return hasPlayerId;
      }
    }
    public int PlayerId {
      get {
        return playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    /// <summary>
    /// Raises hasPlayerId before storing, so the value is sent even when it is 0.
    /// </summary>
    public void SetPlayerId( int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion

    #endregion

    private int playerId_ = 0;
    #region Implementation of IBufferMessage
    /// <summary>
    /// Same -1 marker as the other classes; each instance keeps its own cache.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Result is 0 when no player id is set, otherwise 1 tag byte plus 1 to 10 varint bytes: an id
    /// of 127 needs 2 bytes in total, an id of 128 needs 3.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasPlayerId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes field 1 only when set, so an unset message sends an empty body.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
    }
    /// <summary>
    /// A repeated tag 8 overwrites the earlier value, because the field holds a single int.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGAskMemberSceneId _resultMessage = (CGAskMemberSceneId)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.PlayerId = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Four optional int32 fields numbered 1 to 4, each sized and written on its own, so any subset
  /// may be present.
  /// </summary>
  [global::System.Serializable]
  public class CGAskTeamPublishList : PacketDistributed {
    #region Fields

    #region Field copyId
    /// <summary>
    /// Field 1, tag 8 on the wire.
    /// </summary>
    public const int copyIdFieldNumber = 1;
    private bool hasCopyId;
    #endregion
    #region Field startLevel
    /// <summary>
    /// Field 2, tag 16 on the wire.
    /// </summary>
    public const int startLevelFieldNumber = 2;
    private bool hasStartLevel;
    #endregion
    #region Field endLevel
    /// <summary>
    /// Field 3, tag 24 on the wire.
    /// </summary>
    public const int endLevelFieldNumber = 3;
    private bool hasEndLevel;
    #endregion
    #region Field pageNum
    /// <summary>
    /// Field 4 gives tag 32 (4 &lt;&lt; 3); every tag in this file fits in one byte, since field
    /// numbers up to 15 do.
    /// </summary>
    public const int pageNumFieldNumber = 4;
    private bool hasPageNum;
    #endregion
    #endregion
    #region Properties
    #region Property copyId
    public bool HasCopyId {
      get {
        return hasCopyId;
      }
    }
    public int CopyId {
      get {
        return copyId_;
      }
      set {
        SetCopyId(value);
      }
    }
    public void SetCopyId( int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    #endregion

    #region Property startLevel
    public bool HasStartLevel {
      get {
        return hasStartLevel;
      }
    }
    public int StartLevel {
      get {
        return startLevel_;
      }
      set {
        SetStartLevel(value);
      }
    }
    public void SetStartLevel( int value) {
      hasStartLevel = true;
      startLevel_ = value;
    }
    #endregion

    #region Property endLevel
    public bool HasEndLevel {
      get {
        return hasEndLevel;
      }
    }
    public int EndLevel {
      get {
        return endLevel_;
      }
      set {
        SetEndLevel(value);
      }
    }
    public void SetEndLevel( int value) {
      hasEndLevel = true;
      endLevel_ = value;
    }
    #endregion

    #region Property pageNum
    public bool HasPageNum {
      get {
        return hasPageNum;
      }
    }
    public int PageNum {
      get {
        return pageNum_;
      }
      set {
        SetPageNum(value);
      }
    }
    public void SetPageNum( int value) {
      hasPageNum = true;
      pageNum_ = value;
    }
    #endregion

    #endregion

    private int copyId_ = 0;
    private int startLevel_ = 0;
    private int endLevel_ = 0;
    private int pageNum_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: CopyId 10, StartLevel 20 and EndLevel 40 with PageNum unset give 2 + 2 + 2 = 6
    /// bytes; setting PageNum to 1 afterwards leaves an already cached 6 unchanged.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasCopyId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      if (HasStartLevel) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StartLevel);
      }
      if (HasEndLevel) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, EndLevel);
      }
      if (HasPageNum) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, PageNum);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes fields 1 to 4 in order; MergeFrom matches each tag on its own, so the order affects
    /// the byte layout but not what is decoded.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      }
      if (HasStartLevel) {
        output.WriteInt32(2, StartLevel);
      }
      if (HasEndLevel) {
        output.WriteInt32(3, EndLevel);
      }
      if (HasPageNum) {
        output.WriteInt32(4, PageNum);
      }
    }
    /// <summary>
    /// Reads fields in any order, since each tag is matched separately, and fields absent from the
    /// stream keep their prior flag and value.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGAskTeamPublishList _resultMessage = (CGAskTeamPublishList)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.CopyId = input.ReadInt32() ;
            break;
          }
          case 16: {
            _resultMessage.StartLevel = input.ReadInt32() ;
            break;
          }
          // Tag 24 is field 3 as a varint.
          case 24: {
            _resultMessage.EndLevel = input.ReadInt32() ;
            break;
          }
          // Tag 32 is field 4 as a varint.
          case 32: {
            _resultMessage.PageNum = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields: its encoded body is empty, so nothing but the class itself sets it apart.
  /// </summary>
  [global::System.Serializable]
  public class CGBeginTeamCall : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Always 0 once computed, and stored in the cache like the sizes of the classes with fields.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes no bytes; the SerializedSize call only fills the cache.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// No case other than 0 is listed, so the loop returns only when ReadTag gives 0, and the
    /// instance comes back unchanged.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGBeginTeamCall _resultMessage = (CGBeginTeamCall)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Three optional int32 fields, copyId, startLv and endLv, numbered 1 to 3, with tags 8, 16 and
  /// 24.
  /// </summary>
  [global::System.Serializable]
  public class CGCallPersonTeam : PacketDistributed {
    #region Fields

    #region Field copyId
    public const int copyIdFieldNumber = 1;
    private bool hasCopyId;
    #endregion
    #region Field startLv
    public const int startLvFieldNumber = 2;
    private bool hasStartLv;
    #endregion
    #region Field endLv
    public const int endLvFieldNumber = 3;
    private bool hasEndLv;
    #endregion
    #endregion
    #region Properties
    #region Property copyId
    public bool HasCopyId {
      get {
        return hasCopyId;
      }
    }
    public int CopyId {
      get {
        return copyId_;
      }
      set {
        SetCopyId(value);
      }
    }
    /// <summary>
    /// Marks copyId present; the flag stays raised for the life of the instance.
    /// </summary>
    public void SetCopyId( int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    #endregion

    #region Property startLv
    public bool HasStartLv {
      get {
        return hasStartLv;
      }
    }
    public int StartLv {
      get {
        return startLv_;
      }
      set {
        SetStartLv(value);
      }
    }
    public void SetStartLv( int value) {
      hasStartLv = true;
      startLv_ = value;
    }
    #endregion

    #region Property endLv
    public bool HasEndLv {
      get {
        return hasEndLv;
      }
    }
    public int EndLv {
      get {
        return endLv_;
      }
      set {
        SetEndLv(value);
      }
    }
    public void SetEndLv( int value) {
      hasEndLv = true;
      endLv_ = value;
    }
    #endregion

    #endregion

    private int copyId_ = 0;
    private int startLv_ = 0;
    private int endLv_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: StartLv 1 and EndLv 60 with CopyId unset sum to 2 + 2 = 4 bytes.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasCopyId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      if (HasStartLv) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StartLv);
      }
      if (HasEndLv) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, EndLv);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes up to three varint fields; unset levels are left out rather than sent as 0.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      }
      if (HasStartLv) {
        output.WriteInt32(2, StartLv);
      }
      if (HasEndLv) {
        output.WriteInt32(3, EndLv);
      }
    }
    /// <summary>
    /// Each matched tag sets its field through the property, so decoding also raises the matching
    /// has-flag.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCallPersonTeam _resultMessage = (CGCallPersonTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.CopyId = input.ReadInt32() ;
            break;
          }
          case 16: {
            _resultMessage.StartLv = input.ReadInt32() ;
            break;
          }
          case 24: {
            _resultMessage.EndLv = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields, so its encoded size is always 0.
  /// </summary>
  [global::System.Serializable]
  public class CGCancelTeamPublish : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Emits nothing; only SerializedSize runs.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Loops until ReadTag returns 0 and returns the given instance.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCancelTeamPublish _resultMessage = (CGCancelTeamPublish)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// One optional int32 field, newLeader, numbered 1.
  /// </summary>
  [global::System.Serializable]
  public class CGChangeTeamLeader : PacketDistributed {
    #region Fields

    #region Field newLeader
    public const int newLeaderFieldNumber = 1;
    private bool hasNewLeader;
    #endregion
    #endregion
    #region Properties
    #region Property newLeader
    public bool HasNewLeader {
      get {
        return hasNewLeader;
      }
    }
    public int NewLeader {
      get {
        return newLeader_;
      }
      set {
        SetNewLeader(value);
      }
    }
    /// <summary>
    /// Raises hasNewLeader, so even a value of 0 is written.
    /// </summary>
    public void SetNewLeader( int value) {
      hasNewLeader = true;
      newLeader_ = value;
    }
    #endregion

    #endregion

    private int newLeader_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: NewLeader 70000 lies between 16384 and 2097151 and needs 3 varint bytes, so with
    /// the tag byte the total is 4.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasNewLeader) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, NewLeader);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes field 1 only when HasNewLeader is true.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasNewLeader) {
        output.WriteInt32(1, NewLeader);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGChangeTeamLeader _resultMessage = (CGChangeTeamLeader)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            // The last tag-8 value in the stream is the one kept.
            _resultMessage.NewLeader = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Two optional int32 fields: agree is field 1 and playerId is field 2.
  /// </summary>
  [global::System.Serializable]
  public class CGCheckEnterTeamApply : PacketDistributed {
    #region Fields

    #region Field agree
    public const int agreeFieldNumber = 1;
    private bool hasAgree;
    #endregion
    #region Field playerId
    /// <summary>
    /// Here playerId is field 2 (tag 16), while the single-field classes use field 1 for it, so
    /// numbers cannot be copied between classes.
    /// </summary>
    public const int playerIdFieldNumber = 2;
    private bool hasPlayerId;
    #endregion
    #endregion
    #region Properties
    #region Property agree
    public bool HasAgree {
      get {
        return hasAgree;
      }
    }
    public int Agree {
      get {
        return agree_;
      }
      set {
        SetAgree(value);
      }
    }
    /// <summary>
    /// Any int is accepted; the code does not limit agree to particular values.
    /// </summary>
    public void SetAgree( int value) {
      hasAgree = true;
      agree_ = value;
    }
    #endregion

    #region Property playerId
    public bool HasPlayerId {
      get {
        return hasPlayerId;
      }
    }
    public int PlayerId {
      get {
        return playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    public void SetPlayerId( int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion

    #endregion

    private int agree_ = 0;
    private int playerId_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: Agree 1 and PlayerId 2 give (1+1) + (1+1) = 4 bytes; with only Agree set, 2.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasAgree) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Agree);
      }
      if (HasPlayerId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes agree before playerId, in field-number order.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAgree) {
        output.WriteInt32(1, Agree);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCheckEnterTeamApply _resultMessage = (CGCheckEnterTeamApply)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          // Tag 8 carries agree, field 1.
          case 8: {
            _resultMessage.Agree = input.ReadInt32() ;
            break;
          }
          // Tag 16 carries playerId, field 2.
          case 16: {
            _resultMessage.PlayerId = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields; its size is 0 and WriteTo writes nothing.
  /// </summary>
  [global::System.Serializable]
  public class CGCreateTeam : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Returns the given instance once ReadTag yields 0.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGCreateTeam _resultMessage = (CGCreateTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// One optional int32 field, playerId, numbered 1 with tag 8.
  /// </summary>
  [global::System.Serializable]
  public class CGDeleteTeamMember : PacketDistributed {
    #region Fields

    #region Field playerId
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    #endregion
    #endregion
    #region Properties
    #region Property playerId
    public bool HasPlayerId {
      get {
        return hasPlayerId;
      }
    }
    public int PlayerId {
      get {
        return playerId_;
      }
      set {
        SetPlayerId(value);
      }
    }
    /// <summary>
    /// Raises the flag and stores; a later call replaces the id.
    /// </summary>
    public void SetPlayerId( int value) {
      hasPlayerId = true;
      playerId_ = value;
    }
    #endregion

    #endregion

    private int playerId_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: PlayerId 1000 needs 2 varint bytes (1000 is between 128 and 16383), so 3 bytes in
    /// total.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasPlayerId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
    }
    /// <summary>
    /// Same decoding loop as the other single-field classes: tag 8 sets PlayerId, tag 0 returns.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGDeleteTeamMember _resultMessage = (CGDeleteTeamMember)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.PlayerId = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields, so its body is always empty.
  /// </summary>
  [global::System.Serializable]
  public class CGDropTeam : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Returns the given instance once ReadTag yields 0.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGDropTeam _resultMessage = (CGDropTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields and encodes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  public class CGIsInTeamPublish : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Reads until tag 0 and returns _base cast to this type.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGIsInTeamPublish _resultMessage = (CGIsInTeamPublish)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// A repeated int32 field numbered 1 plus an optional int32 copySceneId numbered 2.
  /// </summary>
  [global::System.Serializable]
  public class CGLansquenetSelect : PacketDistributed {
    #region Fields

    #region Field lansquenetId
    public const int lansquenetIdFieldNumber = 1;
    /// <summary>
    /// Backing list for the repeated field. It has no has-flag, so presence means Count &gt; 0, and
    /// MergeFrom appends to it rather than replacing it.
    /// </summary>
    private PopsicleList<int> lansquenetId_ = new PopsicleList<int>();
    /// <summary>
    /// Returns a read-only view made by Lists.AsReadOnly, so values are added through
    /// AddLansquenetId, not through this list.
    /// </summary>
    public IList<int> lansquenetIdList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(lansquenetId_); }
    }
    public int lansquenetIdCount {
      get { return lansquenetId_.Count; }
    }
    /// <summary>
    /// The index must lie in 0..lansquenetIdCount-1; values come back in the order they were added
    /// or decoded.
    /// </summary>
    public int GetLansquenetId(int index) {
      return lansquenetId_[index];
    }
    /// <summary>
    /// Appends and keeps duplicates; adding after SerializedSize has run leaves the cached size
    /// unchanged.
    /// </summary>
    public void AddLansquenetId(int value) {
      lansquenetId_.Add(value);
    }
    #endregion
    #region Field copySceneId
    public const int copySceneIdFieldNumber = 2;
    private bool hasCopySceneId;
    #endregion
    #endregion
    #region Properties

    #region Property copySceneId
    public bool HasCopySceneId {
      get {
        return hasCopySceneId;
      }
    }
    public int CopySceneId {
      get {
        return copySceneId_;
      }
      set {
        SetCopySceneId(value);
      }
    }
    public void SetCopySceneId( int value) {
      hasCopySceneId = true;
      copySceneId_ = value;
    }
    #endregion

    #endregion

    private int copySceneId_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      {
        // Not packed: each element carries its own tag, so the size is every element's varint
        // bytes plus one tag byte per element, since tag 8 for field 1 fits in one byte.
        int dataSize = 0;
        foreach (int element in lansquenetIdList) {
          dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        _currentSize += dataSize;
        // Example: ids 3 and 200 give data 1 + 2 = 3 plus tags 1 * 2 = 2, so 5 bytes; an empty
        // list adds 0.
        _currentSize += 1 * lansquenetId_.Count;
      }
      if (HasCopySceneId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, CopySceneId);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      // Each element goes out as its own field-1 entry, which matches the per-element tag bytes
      // counted in SerializedSize; an empty list writes nothing.
      if (lansquenetId_.Count > 0) {
        foreach (int element in lansquenetIdList) {
          output.WriteInt32(1, element);
        }
      }
      if (HasCopySceneId) {
        output.WriteInt32(2, CopySceneId);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGLansquenetSelect _resultMessage = (CGLansquenetSelect)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          // Each tag-8 entry appends one value, so three field-1 entries in the stream add three
          // elements after any already in the list.
          case 8: {
            _resultMessage.AddLansquenetId(input.ReadInt32());
            break;
          }
          case 16: {
            // Tag 16 sets copySceneId, field 2; only the last occurrence is kept.
            _resultMessage.CopySceneId = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// A 64-bit integer field numbered 1 and a string field numbered 2.
  /// </summary>
  [global::System.Serializable]
  public class CGMakeTeamWithPlayer : PacketDistributed {
    #region Fields

    #region Field playerGuId
    public const int playerGuIdFieldNumber = 1;
    private bool hasPlayerGuId;
    #endregion
    #region Field targetName
    public const int targetNameFieldNumber = 2;
    private bool hasTargetName;
    #endregion
    #endregion
    #region Properties
    #region Property playerGuId
    public bool HasPlayerGuId {
      get {
        return hasPlayerGuId;
      }
    }
    public long PlayerGuId {
      get {
        return playerGuId_;
      }
      set {
        SetPlayerGuId(value);
      }
    }
    /// <summary>
    /// Raises hasPlayerGuId, so a value of 0 is still sent.
    /// </summary>
    public void SetPlayerGuId( long value) {
      hasPlayerGuId = true;
      playerGuId_ = value;
    }
    #endregion

    #region Property targetName
    public bool HasTargetName {
      get {
        return hasTargetName;
      }
    }
    public string TargetName {
      get {
        return targetName_;
      }
      set {
        SetTargetName(value);
      }
    }
    /// <summary>
    /// Raises hasTargetName and stores the reference as given.
    /// </summary>
    public void SetTargetName( string value) {
      hasTargetName = true;
      targetName_ = value;
    }
    #endregion

    #endregion

    private long playerGuId_ = 0L;
    private string targetName_ = "";
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: PlayerGuId 1 adds 1 + 1 = 2, and TargetName "abc" adds a tag byte, a length byte
    /// and 3 UTF-8 bytes, 5 in all, so 7 in total. The length counts UTF-8 bytes, not characters,
    /// so non-ASCII text takes more room.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasPlayerGuId) {
        // Int64 varints run from 1 byte for 0..127 up to 10 bytes for negative values.
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, PlayerGuId);
      }
      if (HasTargetName) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, TargetName);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes the 64-bit id as a varint, then the string as a length-prefixed field.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerGuId) {
        output.WriteInt64(1, PlayerGuId);
      }
      if (HasTargetName) {
        output.WriteString(2, TargetName);
      }
    }
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGMakeTeamWithPlayer _resultMessage = (CGMakeTeamWithPlayer)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          // Tag 8 is field 1 as a varint, read as a 64-bit value.
          case 8: {
            _resultMessage.PlayerGuId = input.ReadInt64() ;
            break;
          }
          // Tag 18 is field 2 with wire type 2 (2 << 3 | 2), the length-delimited type used for
          // strings; a field-2 varint would be tag 16, which has no case here.
          case 18: {
            _resultMessage.TargetName = input.ReadString() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields; its size is always 0.
  /// </summary>
  [global::System.Serializable]
  public class CGMyTeam : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Loops until tag 0 and returns the given instance untouched.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGMyTeam _resultMessage = (CGMyTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// One optional int32 field, follow, numbered 1.
  /// </summary>
  [global::System.Serializable]
  public class CGOperTeamFollow : PacketDistributed {
    #region Fields

    #region Field follow
    public const int followFieldNumber = 1;
    private bool hasFollow;
    #endregion
    #endregion
    #region Properties
    #region Property follow
    public bool HasFollow {
      get {
        return hasFollow;
      }
    }
    public int Follow {
      get {
        return follow_;
      }
      set {
        SetFollow(value);
      }
    }
    /// <summary>
    /// Raises hasFollow, so an explicit 0 is still written.
    /// </summary>
    public void SetFollow( int value) {
      hasFollow = true;
      follow_ = value;
    }
    #endregion

    #endregion

    private int follow_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: Follow 1 gives 2 bytes, and Follow set to 0 also gives 2 because the flag decides
    /// presence; an unset Follow gives 0.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasFollow) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, Follow);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasFollow) {
        output.WriteInt32(1, Follow);
      }
    }
    /// <summary>
    /// Tag 8 sets Follow; the last value read wins.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGOperTeamFollow _resultMessage = (CGOperTeamFollow)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.Follow = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Three optional int32 fields numbered 1 to 3 with tags 8, 16 and 24, the same numbers and types
  /// as CGCallPersonTeam, so their encoded bytes have the same layout.
  /// </summary>
  [global::System.Serializable]
  public class CGQuickJoinTeam : PacketDistributed {
    #region Fields

    #region Field copyId
    public const int copyIdFieldNumber = 1;
    private bool hasCopyId;
    #endregion
    #region Field startLv
    public const int startLvFieldNumber = 2;
    private bool hasStartLv;
    #endregion
    #region Field endLv
    public const int endLvFieldNumber = 3;
    private bool hasEndLv;
    #endregion
    #endregion
    #region Properties
    #region Property copyId
    public bool HasCopyId {
      get {
        return hasCopyId;
      }
    }
    public int CopyId {
      get {
        return copyId_;
      }
      set {
        SetCopyId(value);
      }
    }
    /// <summary>
    /// Raises hasCopyId; as in the other classes, nothing here lowers it again.
    /// </summary>
    public void SetCopyId( int value) {
      hasCopyId = true;
      copyId_ = value;
    }
    #endregion

    #region Property startLv
    public bool HasStartLv {
      get {
        return hasStartLv;
      }
    }
    public int StartLv {
      get {
        return startLv_;
      }
      set {
        SetStartLv(value);
      }
    }
    public void SetStartLv( int value) {
      hasStartLv = true;
      startLv_ = value;
    }
    #endregion

    #region Property endLv
    public bool HasEndLv {
      get {
        return hasEndLv;
      }
    }
    public int EndLv {
      get {
        return endLv_;
      }
      set {
        SetEndLv(value);
      }
    }
    public void SetEndLv( int value) {
      hasEndLv = true;
      endLv_ = value;
    }
    #endregion

    #endregion

    private int copyId_ = 0;
    private int startLv_ = 0;
    private int endLv_ = 0;
    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: CopyId 2, StartLv 30 and EndLv 40 give 2 + 2 + 2 = 6 bytes, cached after the first
    /// call.
    /// </summary>
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      if (HasCopyId) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, CopyId);
      }
      if (HasStartLv) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, StartLv);
      }
      if (HasEndLv) {
        _currentSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, EndLv);
      }
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    /// <summary>
    /// Writes only the fields whose flags are set, in field-number order.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyId) {
        output.WriteInt32(1, CopyId);
      }
      if (HasStartLv) {
        output.WriteInt32(2, StartLv);
      }
      if (HasEndLv) {
        output.WriteInt32(3, EndLv);
      }
    }
    /// <summary>
    /// Matches tags 8, 16 and 24 to the three fields and returns at tag 0.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGQuickJoinTeam _resultMessage = (CGQuickJoinTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
          case 8: {
            _resultMessage.CopyId = input.ReadInt32() ;
            break;
          }
          case 16: {
            _resultMessage.StartLv = input.ReadInt32() ;
            break;
          }
          case 24: {
            _resultMessage.EndLv = input.ReadInt32() ;
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }
  /// <summary>
  /// Has no fields; it encodes to an empty body.
  /// </summary>
  [global::System.Serializable]
  public class CGQuiteTeam : PacketDistributed {
    #region Fields

    #endregion
    #region Properties
    #endregion

    #region Implementation of IBufferMessage
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int _currentSize = memoizedSerializedSize;
      if (_currentSize != -1) return _currentSize;

      _currentSize = 0;
      memoizedSerializedSize = _currentSize;
      return _currentSize;
    }
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      int size = SerializedSize();
    }
    /// <summary>
    /// Reads until tag 0 and returns the given instance unchanged.
    /// </summary>
    public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base) {
      CGQuiteTeam _resultMessage = (CGQuiteTeam)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _resultMessage;
          }
          default: {
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }

    #endregion

  }

}
