/*
 * Defines network packet classes that encode and decode themselves in the protocol buffer wire
 * format through the PacketDistributed overrides SerializedSize, WriteTo, MergeFrom and
 * IsInitialized. Each optional scalar field pairs a value with a has-flag that its setter raises,
 * and SerializedSize and WriteTo emit only flagged scalars, in ascending field-number order.
 * MergeFrom reads tags until the stream yields tag 0 and routes each value through a setter, so
 * decoded fields become flagged too. SerializedSize caches its total on first call and WriteTo
 * calls it before writing, so a nested message's cached size can serve as its length prefix.
 * CGHeartBeat and GCAddCellBrickDefine nest other messages as length-delimited records.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  /// <summary>
  /// Carries seven optional fields numbered 1 to 7 in declaration order: two int64 values, two
  /// strings, two int32 values and a final int64. Each setter raises its has-flag, so assigning a
  /// default such as 0 still puts the field on the wire, while a field never assigned costs no
  /// bytes.
  /// </summary>
  [global::System.Serializable]
  public class Msg_WeddingInvationData : PacketDistributed {
    /// <summary>
    /// This constant must agree with the number passed to the size and write calls and with tag 8,
    /// which is (1 &lt;&lt; 3) | 0, matched in MergeFrom; changing one without the others breaks
    /// round-tripping.
    /// </summary>
    public const int manGuidFieldNumber = 1;
    private bool hasManGuid;
    /// <summary>
    /// True once SetManGuid has run, directly, through the property or through MergeFrom; holding
    /// the default value alone does not set it.
    /// </summary>
    public bool HasManGuid {
      get { return hasManGuid; }
    }
    public long ManGuid {
      get { return manGuid_; }
      set { SetManGuid(value); }
    }
    /// <summary>
    /// Raising the flag here is what makes the field count in SerializedSize and be written by
    /// WriteTo; the property setter and MergeFrom both route through this method.
    /// </summary>
    public void SetManGuid(long value) {
      hasManGuid = true;
      manGuid_ = value;
    }
    
    public const int womanGuidFieldNumber = 2;
    private bool hasWomanGuid;
    public bool HasWomanGuid {
      get { return hasWomanGuid; }
    }
    public long WomanGuid {
      get { return womanGuid_; }
      set { SetWomanGuid(value); }
    }
    public void SetWomanGuid(long value) {
      hasWomanGuid = true;
      womanGuid_ = value;
    }
    
    /// <summary>
    /// Strings are length-delimited, so ComputeStringSize(3, "abc") is 1 tag byte + 1 length byte +
    /// 3 UTF-8 bytes = 5.
    /// </summary>
    public const int manNameFieldNumber = 3;
    private bool hasManName;
    public bool HasManName {
      get { return hasManName; }
    }
    public string ManName {
      get { return manName_; }
      set { SetManName(value); }
    }
    public void SetManName(string value) {
      hasManName = true;
      manName_ = value;
    }
    
    public const int womanNameFieldNumber = 4;
    private bool hasWomanName;
    public bool HasWomanName {
      get { return hasWomanName; }
    }
    public string WomanName {
      get { return womanName_; }
      set { SetWomanName(value); }
    }
    public void SetWomanName(string value) {
      hasWomanName = true;
      womanName_ = value;
    }
    
    public const int manCareerFieldNumber = 5;
    private bool hasManCareer;
    public bool HasManCareer {
      get { return hasManCareer; }
    }
    /// <summary>
    /// A negative int32 is sign-extended to a 10-byte varint, so ManCareer = -1 costs 1 + 10 = 11
    /// bytes, against 2 bytes for ManCareer = 1.
    /// </summary>
    public int ManCareer {
      get { return manCareer_; }
      set { SetManCareer(value); }
    }
    public void SetManCareer(int value) {
      hasManCareer = true;
      manCareer_ = value;
    }
    
    public const int womanCareerFieldNumber = 6;
    private bool hasWomanCareer;
    public bool HasWomanCareer {
      get { return hasWomanCareer; }
    }
    public int WomanCareer {
      get { return womanCareer_; }
      set { SetWomanCareer(value); }
    }
    public void SetWomanCareer(int value) {
      hasWomanCareer = true;
      womanCareer_ = value;
    }
    
    public const int orderTimeFieldNumber = 7;
    private bool hasOrderTime;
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
    /// <summary>
    /// Defaults returned while the matching has-flag is false; reading an unset field gives these
    /// values rather than an error.
    /// </summary>
    private long manGuid_ = 0L;
    private long womanGuid_ = 0L;
    private string manName_ = "";
    private string womanName_ = "";
    private int manCareer_ = 0;
    private int womanCareer_ = 0;
    private long orderTime_ = 0L;
    
    /// <summary>
    /// -1 marks the size as not yet computed; a computed size is never negative, so the sentinel
    /// cannot collide with a real value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Set every field before the first call: the total is cached on that call and returned
    /// afterwards without rechecking fields. Example: with only ManGuid = 300 flagged, the size is
    /// 1 tag byte + 2 varint bytes = 3.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasManGuid) {
        // An int64 costs 1 tag byte plus a varint of 1 to 10 bytes; a negative value always takes
        // the full 10.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ManGuid);
      }
      if (HasWomanGuid) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, WomanGuid);
      }
      if (HasManName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ManName);
      }
      if (HasWomanName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, WomanName);
      }
      if (HasManCareer) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ManCareer);
      }
      if (HasWomanCareer) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, WomanCareer);
      }
      if (HasOrderTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(7, OrderTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes flagged fields in the same order and with the same encodings that SerializedSize
    /// sums, so the byte count matches the cached size; the leading call fills that cache before
    /// any bytes go out.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasManGuid) {
        output.WriteInt64(1, ManGuid);
      }
      if (HasWomanGuid) {
        output.WriteInt64(2, WomanGuid);
      }
      if (HasManName) {
        output.WriteString(3, ManName);
      }
      if (HasWomanName) {
        output.WriteString(4, WomanName);
      }
      if (HasManCareer) {
        output.WriteInt32(5, ManCareer);
      }
      if (HasWomanCareer) {
        output.WriteInt32(6, WomanCareer);
      }
      if (HasOrderTime) {
        output.WriteInt64(7, OrderTime);
      }
    }
    
    /// <summary>
    /// Fills the instance passed as _base, which must be a Msg_WeddingInvationData or the cast
    /// throws InvalidCastException, and returns that same instance. Each tag is (field number
    /// &lt;&lt; 3) | wire type: 8, 16, 40, 48 and 56 are varints for fields 1, 2, 5, 6 and 7, and
    /// 26 and 34 are length-delimited strings for fields 3 and 4. A field seen twice keeps the last
    /// value read.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.Msg_WeddingInvationData) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // ReadTag yields 0 at the end of the input; this case is the loop's only return.
          case 0: {
            return _this;
          }
          case 8: {
            _this.ManGuid = input.ReadInt64();
            break;
          }
          case 16: {
            _this.WomanGuid = input.ReadInt64();
            break;
          }
          case 26: {
            _this.ManName = input.ReadString();
            break;
          }
          case 34: {
            _this.WomanName = input.ReadString();
            break;
          }
          case 40: {
            _this.ManCareer = input.ReadInt32();
            break;
          }
          case 48: {
            _this.WomanCareer = input.ReadInt32();
            break;
          }
          case 56: {
            _this.OrderTime = input.ReadInt64();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required, so any state, including a fresh instance, counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  /// <summary>
  /// Has no fields, so it encodes to zero bytes and decoding does nothing beyond waiting for the
  /// end-of-input tag.
  /// </summary>
  [global::System.Serializable]
  public class CGAskChangeSceneCD : PacketDistributed {
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The total here is always 0; the caching steps follow the same pattern as the classes with
    /// fields.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      // Writes nothing; the call only fills the cache with 0.
      int size = SerializedSize();
    }
    
    #region Extensions
    #endregion
    
    /// <summary>
    /// With no fields there is nothing to assign; the loop returns the cast instance once tag 0
    /// arrives.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGAskChangeSceneCD) _base;
    while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// Same empty layout as CGAskChangeSceneCD: zero bytes out, and only the end-of-input tag to read
  /// in.
  /// </summary>
  [global::System.Serializable]
  public class CGAskSublineInfo : PacketDistributed {
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
    }
    
    #region Extensions
    #endregion
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGAskSublineInfo) _base;
    while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
  }


  /// <summary>
  /// Holds one optional int32 at field 1. Example: SetMode(2) makes SerializedSize 2, tag byte 8
  /// followed by value byte 2; with no set call the message encodes to zero bytes and Mode reads 0.
  /// </summary>
  [global::System.Serializable]
  public class CGChangePKMode : PacketDistributed {
    public const int modeFieldNumber = 1;
    private bool hasMode;
    public bool HasMode {
      get { return hasMode; }
    }
    public int Mode {
      get { return mode_; }
      set { SetMode(value); }
    }
    public void SetMode(int value) {
      hasMode = true;
      mode_ = value;
    }
    private int mode_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The cached total covers only Mode, so Mode must be set before the first size or write call
    /// for the length to match what is written.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasMode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Mode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMode) {
        output.WriteInt32(1, Mode);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGChangePKMode) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tag 8 is field 1 with the varint wire type.
          case 8: {
            _this.Mode = input.ReadInt32();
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
  /// One optional int32 at field 1, encoded like CGChangePKMode; LineId set explicitly to 0 still
  /// costs 2 bytes, while an unset LineId costs none.
  /// </summary>
  [global::System.Serializable]
  public class CGChangeSubline : PacketDistributed {
    public const int lineIdFieldNumber = 1;
    private bool hasLineId;
    public bool HasLineId {
      get { return hasLineId; }
    }
    public int LineId {
      get { return lineId_; }
      set { SetLineId(value); }
    }
    public void SetLineId(int value) {
      hasLineId = true;
      lineId_ = value;
    }
    private int lineId_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasLineId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, LineId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasLineId) {
        output.WriteInt32(1, LineId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGChangeSubline) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.LineId = input.ReadInt32();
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
  /// One optional int32 SceneId at field 1. A value of 200 needs a 2-byte varint, so the total size
  /// is 1 + 2 = 3.
  /// </summary>
  [global::System.Serializable]
  public class CGEnterScene : PacketDistributed {
    public const int sceneIdFieldNumber = 1;
    private bool hasSceneId;
    public bool HasSceneId {
      get { return hasSceneId; }
    }
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
      hasSceneId = true;
      sceneId_ = value;
    }
    private int sceneId_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SceneId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSceneId) {
        output.WriteInt32(1, SceneId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGEnterScene) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.SceneId = input.ReadInt32();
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
  /// Wraps one Msg_Player as length-delimited field 1. The size and write code include the player
  /// whether or not HasPlayer is set, so a fresh heartbeat still emits a field 1 record built from
  /// the default player.
  /// </summary>
  [global::System.Serializable]
  public class CGHeartBeat : PacketDistributed {
    public const int playerFieldNumber = 1;
    private bool hasPlayer;
    public bool HasPlayer {
      get { return hasPlayer; }
    }
    public Msg_Player Player {
      get { return player_; }
      set { SetPlayer(value); }
    }
    public void SetPlayer(Msg_Player value) {
      hasPlayer = true;
      player_ = value;
    }
    /// <summary>
    /// This starting instance keeps Player non-null before any assignment, which the unconditional
    /// size and write steps below depend on.
    /// </summary>
    private Msg_Player player_ = new Msg_Player();
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        // The nested record costs a tag byte, a varint holding the player's length, and the
        // player's bytes. Example: a 200-byte player gives 1 + 2 + 200 = 203, since 200 needs a
        // 2-byte varint.
        int msgSize = Player.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The length prefix must equal the bytes Player.WriteTo then emits; both come from
    /// Player.SerializedSize, so its cached value is reused for the prefix.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Player.SerializedSize());
      Player.WriteTo(output);
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGHeartBeat) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Tag 10 is field 1 with wire type 2. ReadMessage reads the length and fills a fresh
          // Msg_Player, which then replaces any earlier player rather than merging into it.
          case 10: {
            global::selnero.message.Msg_Player subBuilder = new global::selnero.message.Msg_Player();
            input.ReadMessage(subBuilder);
            _this.Player = subBuilder;
            break;
          }
        }
      }
    }
    /// <summary>
    /// Checks the nested player only when HasPlayer is set, so a heartbeat whose player was never
    /// assigned or decoded reports initialized.
    /// </summary>
    public override bool IsInitialized() {
      if (HasPlayer) {
        if (!Player.IsInitialized()) return false;
      }
      return true;
    }
  }

  /// <summary>
  /// Carries four optional fields, an int64 at 1, an int32 at 2 and strings at 3 and 4, each
  /// emitted only after its setter has run.
  /// </summary>
  [global::System.Serializable]
  public class CGInitGame : PacketDistributed {
    public const int accountIdFieldNumber = 1;
    private bool hasAccountId;
    public bool HasAccountId {
      get { return hasAccountId; }
    }
    public long AccountId {
      get { return accountId_; }
      set { SetAccountId(value); }
    }
    public void SetAccountId(long value) {
      hasAccountId = true;
      accountId_ = value;
    }
    private long accountId_ = 0L;
    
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
    private int playerId_ = 0;
    
    public const int ticketFieldNumber = 3;
    private bool hasTicket;
    public bool HasTicket {
      get { return hasTicket; }
    }
    public string Ticket {
      get { return ticket_; }
      set { SetTicket(value); }
    }
    public void SetTicket(string value) {
      hasTicket = true;
      ticket_ = value;
    }
    private string ticket_ = "";
    
    public const int appIdFieldNumber = 4;
    private bool hasAppId;
    public bool HasAppId {
      get { return hasAppId; }
    }
    public string AppId {
      get { return appId_; }
      set { SetAppId(value); }
    }
    public void SetAppId(string value) {
      hasAppId = true;
      appId_ = value;
    }
    private string appId_ = "";
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: AccountId = 5 plus a 10-character ASCII Ticket give (1 + 1) + (1 + 1 + 10) = 14
    /// bytes; unset PlayerId and AppId add nothing.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasAccountId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, AccountId);
      }
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
      }
      if (HasTicket) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Ticket);
      }
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(4, AppId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAccountId) {
        output.WriteInt64(1, AccountId);
      }
      if (HasPlayerId) {
        output.WriteInt32(2, PlayerId);
      }
      if (HasTicket) {
        output.WriteString(3, Ticket);
      }
      if (HasAppId) {
        output.WriteString(4, AppId);
      }
    }
    
    /// <summary>
    /// Tags 8 and 16 carry varints for fields 1 and 2; tags 26 and 34 carry length-delimited
    /// strings for fields 3 and 4. The returned object is the same instance passed in.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGInitGame) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.AccountId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 26: {
            _this.Ticket = input.ReadString();
            break;
          }
          case 34: {
            _this.AppId = input.ReadString();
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
  /// Uses the same single int32 field-1 layout as CGEnterScene, so both produce identical bytes for
  /// the same SceneId.
  /// </summary>
  [global::System.Serializable]
  public class CGQuickChangeScene : PacketDistributed {
    public const int sceneIdFieldNumber = 1;
    private bool hasSceneId;
    public bool HasSceneId {
      get { return hasSceneId; }
    }
    public int SceneId {
      get { return sceneId_; }
      set { SetSceneId(value); }
    }
    public void SetSceneId(int value) {
      hasSceneId = true;
      sceneId_ = value;
    }
    private int sceneId_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, SceneId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasSceneId) {
        output.WriteInt32(1, SceneId);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGQuickChangeScene) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.SceneId = input.ReadInt32();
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
  /// One optional int32 at field 1; the encoded form is empty unless SetTransferPointId has run.
  /// </summary>
  [global::System.Serializable]
  public class CGTransferPoint : PacketDistributed {
    public const int transferPointIdFieldNumber = 1;
    private bool hasTransferPointId;
    public bool HasTransferPointId {
      get { return hasTransferPointId; }
    }
    public int TransferPointId {
      get { return transferPointId_; }
      set { SetTransferPointId(value); }
    }
    public void SetTransferPointId(int value) {
      hasTransferPointId = true;
      transferPointId_ = value;
    }
    private int transferPointId_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasTransferPointId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TransferPointId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasTransferPointId) {
        output.WriteInt32(1, TransferPointId);
      }
    }
    
    /// <summary>
    /// Tag 8 is field 1 as a varint; a repeated tag overwrites TransferPointId with the later
    /// value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.CGTransferPoint) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.TransferPointId = input.ReadInt32();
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
  /// One optional int32 at field 1; AirDoorID = 1 encodes to the two bytes 8 and 1.
  /// </summary>
  [global::System.Serializable]
  public class GCAddAirDoor : PacketDistributed {
    public const int airDoorIDFieldNumber = 1;
    private bool hasAirDoorID;
    public bool HasAirDoorID {
      get { return hasAirDoorID; }
    }
    public int AirDoorID {
      get { return airDoorID_; }
      set { SetAirDoorID(value); }
    }
    public void SetAirDoorID(int value) {
      hasAirDoorID = true;
      airDoorID_ = value;
    }
    private int airDoorID_ = 0;
    
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasAirDoorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, AirDoorID);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAirDoorID) {
        output.WriteInt32(1, AirDoorID);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.GCAddAirDoor) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.AirDoorID = input.ReadInt32();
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
  /// Holds repeated field 1 of Msg_CellBrickDefine messages, each written as its own
  /// length-delimited record. Decoding appends, so bricks from several MergeFrom calls on one
  /// instance accumulate.
  /// </summary>
  [global::System.Serializable]
  public class GCAddCellBrickDefine : PacketDistributed {
    public const int bricksFieldNumber = 1;
    /// <summary>
    /// Items are added only through AddBricks; bricksList hands out a read-only view, so callers
    /// cannot insert or remove through it.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_CellBrickDefine> bricks_ = new pbc::PopsicleList<global::selnero.message.Msg_CellBrickDefine>();
    public scg::IList<global::selnero.message.Msg_CellBrickDefine> bricksList {
      get { return pbc::Lists.AsReadOnly(bricks_); }
    }
    public int bricksCount {
      get { return bricks_.Count; }
    }
    /// <summary>
    /// Indexes the underlying list directly in insertion order; the index must lie between 0 and
    /// bricksCount - 1.
    /// </summary>
    public global::selnero.message.Msg_CellBrickDefine GetBricks(int index) {
      return bricks_[index];
    }
    public void AddBricks(global::selnero.message.Msg_CellBrickDefine value) {
      bricks_.Add(value);
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Each element adds 1 tag byte, its length varint and its bytes. Example: three bricks of 4
    /// bytes each give 3 × (1 + 1 + 4) = 18; an empty list gives 0 and nothing is written.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      foreach (global::selnero.message.Msg_CellBrickDefine element in bricksList) {
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes each brick as tag, length and body in list order; the length comes from the element's
    /// own SerializedSize so it matches the body written next.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_CellBrickDefine element in bricksList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      var _this = (global::selnero.message.GCAddCellBrickDefine) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // Every tag-10 record becomes a new element appended in arrival order.
          case 10: {
            global::selnero.message.Msg_CellBrickDefine subBuilder = new global::selnero.message.Msg_CellBrickDefine();
            input.ReadMessage(subBuilder);
            _this.AddBricks(subBuilder);
            break;
          }
        }
      }
    }
    /// <summary>
    /// Returns false at the first brick that reports itself uninitialized; an empty list counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_CellBrickDefine element in bricksList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
#endregion
