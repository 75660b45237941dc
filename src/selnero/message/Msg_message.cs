/*
 * Defines message classes that hold int, long, string, nested-message or repeated fields and
 * convert them to and from the protocol buffers wire format through the shared PacketDistributed
 * contract. Every class follows the same path: callers fill fields through SetX or AddX,
 * SerializedSize adds up each counted field's tag, length and value bytes and caches the total in
 * memoizedSerializedSize, and WriteTo fetches that size and then writes the fields in field-number
 * order. MergeFrom reads tags until ReadTag returns 0 and stores each recognised field into the
 * object passed as _base, which must be of the same class. Scalar fields are counted and written
 * only when their has-flag is set, but Position in the two scene classes is counted and written
 * every time. Nothing shown resets the cached size, so fields are expected to be set before the
 * first SerializedSize or WriteTo call.
 */
#pragma warning disable 1591, 0612
#region Designer generated code
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  [global::System.Serializable]
  public class GCNewChar : PacketDistributed {
    #region Fields
    /// <summary>
    /// Field number 1 on the wire. Combined with the length-delimited wire type it gives the tag 10
    /// that MergeFrom matches, because (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    public const int charListFieldNumber = 1;
    /// <summary>
    /// Starts empty and grows only through AddCharList and MergeFrom. While it is empty the message
    /// has size 0 and WriteTo emits nothing.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_CharInfo> charList_ = new pbc::PopsicleList<global::selnero.message.Msg_CharInfo>();
    #endregion
    #region Properties
    /// <summary>
    /// <code>
    /// repeated Msg_CharInfo charList = 1;
    /// </code>
    /// </summary>
    public scg::IList<global::selnero.message.Msg_CharInfo> charListList {
      // Returns a read-only wrapper over charList_, so callers must go through AddCharList to
      // change the contents. The loops in SerializedSize, WriteTo and IsInitialized all iterate
      // this view.
      get { return pbc::Lists.AsReadOnly(charList_); }
    }
    /// <summary>
    /// <code>
    /// repeated Msg_CharInfo charList = 1;
    /// </code>
    /// </summary>
    public int charListCount {
      get { return charList_.Count; }
    }
    /// <summary>
    /// <code>
    /// repeated Msg_CharInfo charList = 1;
    /// </code>
    /// </summary>
    public global::selnero.message.Msg_CharInfo GetCharList(int index) {
      return charList_[index];
    }
    /// <summary>
    /// <code>
    /// repeated Msg_CharInfo charList = 1;
    /// </code>
    /// </summary>
    public void AddCharList(global::selnero.message.Msg_CharInfo value) {
      // Appends without touching memoizedSerializedSize, so an entry added after the size was
      // first computed is not reflected in that cached value.
      charList_.Add(value);
    }
    #endregion
    #region Methods
    /// <summary>
    /// Returns the cached total when memoizedSerializedSize is not the -1 sentinel. Otherwise it
    /// sums, for each element, one tag byte, the varint byte count of the element's length, and the
    /// element's own size. Example: elements of 5 and 200 bytes give (1 + 1 + 5) + (1 + 2 + 200) =
    /// 210, since 200 needs two varint bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        int subsize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        // Each element is framed as tag 1 with the length-delimited wire type, then its byte
        // length as a varint, then its body. These are the same three terms that SerializedSize
        // counts per element.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // Merges into the caller's object rather than a new one. The cast throws
      // InvalidCastException if _base is a different PacketDistributed type.
      GCNewChar result = (GCNewChar) _base;

      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Entries are appended, so
      // merging into an object that already has entries adds to its existing list.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 10: {
            // A fresh Msg_CharInfo is created for each entry and filled by ReadMessage from the
            // length-prefixed bytes, so no two list entries share an instance.
            global::selnero.message.Msg_CharInfo subBuilder = new global::selnero.message.Msg_CharInfo();
            input.ReadMessage(subBuilder);
            result.AddCharList(subBuilder);
            break;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// Succeeds only when every element reports itself initialized. An empty list passes.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_CharInfo element in charListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    /// <summary>
    /// -1 marks the size as not yet computed. SerializedSize stores the first total here and
    /// returns it on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class GCNewPlayer : PacketDistributed {
    #region Fields
    public const int playerListFieldNumber = 1;
    /// <summary>
    /// Backing list for repeated field 1. It starts empty and only grows, through AddPlayerList and
    /// MergeFrom.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_Player> playerList_ = new pbc::PopsicleList<global::selnero.message.Msg_Player>();
    #endregion
    #region Properties
    /// <summary>
    /// <code>
    /// repeated Msg_Player playerList = 1;
    /// </code>
    /// </summary>
    public scg::IList<global::selnero.message.Msg_Player> playerListList {
      // Read-only view of playerList_; changes go through AddPlayerList.
      get { return pbc::Lists.AsReadOnly(playerList_); }
    }
    /// <summary>
    /// <code>
    /// repeated Msg_Player playerList = 1;
    /// </code>
    /// </summary>
    public int playerListCount {
      get { return playerList_.Count; }
    }
    /// <summary>
    /// <code>
    /// repeated Msg_Player playerList = 1;
    /// </code>
    /// </summary>
    public global::selnero.message.Msg_Player GetPlayerList(int index) {
      return playerList_[index];
    }
    /// <summary>
    /// <code>
    /// repeated Msg_Player playerList = 1;
    /// </code>
    /// </summary>
    public void AddPlayerList(global::selnero.message.Msg_Player value) {
      // Adds after the end of the list. Order of addition is the order in which WriteTo emits the
      // players.
      playerList_.Add(value);
    }
    #endregion
    #region Methods
    /// <summary>
    /// Same per-element framing as the character list. Example: one 130-byte player gives 1 + 2 +
    /// 130 = 133, because 130 is at least 128 and its length takes two varint bytes. An empty list
    /// gives 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::selnero.message.Msg_Player element in playerListList) {
        int subsize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_Player element in playerListList) {
        // The tag, varint length and body are written for each player in list order, matching the
        // sum in SerializedSize.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      // The cast requires _base to be a GCNewPlayer. Players read here are appended to whatever
      // the object already holds.
      GCNewPlayer result = (GCNewPlayer) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 10: {
            // Each occurrence of tag 10 becomes its own Msg_Player, filled from the embedded bytes
            // and then appended.
            global::selnero.message.Msg_Player subBuilder = new global::selnero.message.Msg_Player();
            input.ReadMessage(subBuilder);
            result.AddPlayerList(subBuilder);
            break;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// One uninitialized player makes the whole message report false. An empty list reports true.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_Player element in playerListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    /// <summary>
    /// Size cache shared by SerializedSize and WriteTo, with -1 meaning "not yet computed".
    /// </summary>
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class GCNotifyChangeScene : PacketDistributed {
    #region Fields
    public const int baseSceneIdFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether its value came from a setter or from MergeFrom. An int field
    /// is counted and written only when its flag is set.
    /// </summary>
    private bool hasBaseSceneId;
    private int baseSceneId_ = 0;
    public const int sceneIdFieldNumber = 2;
    private bool hasSceneId;
    private int sceneId_ = 0;
    public const int lineIdFieldNumber = 3;
    private bool hasLineId;
    private int lineId_ = 0;
    public const int positionFieldNumber = 4;
    private bool hasPosition;
    /// <summary>
    /// Starts as an empty Msg_Pos rather than null, so SerializedSize and WriteTo can reach it even
    /// while HasPosition is false.
    /// </summary>
    private global::selnero.message.Msg_Pos position_ = new global::selnero.message.Msg_Pos();
    #endregion
    #region Properties
    public bool HasBaseSceneId {
      get { return hasBaseSceneId; }
    }
    public int BaseSceneId {
      get { return baseSceneId_; }
      set { SetBaseSceneId(value); }
    }
    /// <summary>
    /// Marks the field present even for 0. For example, SetBaseSceneId(0) still writes tag 8 and a
    /// zero byte, two bytes in all.
    /// </summary>
    public void SetBaseSceneId(int value) {
      hasBaseSceneId = true;
      baseSceneId_ = value;
    }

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

    public bool HasPosition {
      get { return hasPosition; }
    }
    public global::selnero.message.Msg_Pos Position {
      get { return position_; }
      set { SetPosition(value); } }
    /// <summary>
    /// Stores the given instance itself and sets hasPosition. From then on IsInitialized checks
    /// this instance.
    /// </summary>
    public void SetPosition(global::selnero.message.Msg_Pos value) {
      hasPosition = true;
      position_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Each flagged int field adds one tag byte plus the varint size of its value. For example,
    /// BaseSceneId = 150 costs 1 + 2 = 3 bytes, and any negative int32 costs 1 + 10 because it is
    /// sign-extended to ten varint bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasBaseSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, BaseSceneId);
      }
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SceneId);
      }
      if (HasLineId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LineId);
      }
      {
        // Counted whether or not HasPosition is set, to match WriteTo, which always emits field 4.
        // A Msg_Pos whose own size is 0 still adds a tag byte and a one-byte length, 2 bytes in
        // all.
        int subsize = Position.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(4) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasBaseSceneId) {
        output.WriteInt32(1, BaseSceneId);
      }
      if (HasSceneId) {
        output.WriteInt32(2, SceneId);
      }
      if (HasLineId) {
        output.WriteInt32(3, LineId);
      }
      // Field 4 is written even when HasPosition is false, so a reader always receives a position.
      // Its length prefix comes from Position.SerializedSize and must agree with the bytes that
      // Position.WriteTo then emits.
      output.WriteTag(4, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Position.SerializedSize());
      Position.WriteTo(output);
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCNotifyChangeScene result = (GCNotifyChangeScene) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // A tag is (field number << 3) | wire type. Here 8, 16 and 24 are fields 1 to 3 as
          // varints, and 34 is field 4 as a length-delimited message, since (4 << 3) | 2 = 34. A
          // field seen twice keeps the last value read.
          case 8: {
            result.BaseSceneId = input.ReadInt32();
            break;
          }
          case 16: {
            result.SceneId = input.ReadInt32();
            break;
          }
          case 24: {
            result.LineId = input.ReadInt32();
            break;
          }
          case 34: {
            // The decoded position replaces position_ through the Position setter, which also sets
            // hasPosition.
            global::selnero.message.Msg_Pos subBuilder = new global::selnero.message.Msg_Pos();
            input.ReadMessage(subBuilder);
            result.Position = subBuilder;
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      // Only a position marked present is checked, even though one is written every time.
      if (HasPosition) {
        if (!Position.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class GCQuickChangeSceneRet : PacketDistributed {
    #region Fields
    public const int retCodeFieldNumber = 1;
    /// <summary>
    /// Has-flags for the two int fields. A field whose flag stays false adds nothing to the size
    /// and nothing to the output.
    /// </summary>
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int scendIdFieldNumber = 2;
    private bool hasScendId;
    private int scendId_ = 0;
    #endregion
    #region Properties
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    /// <summary>
    /// Sets the flag even for 0, so a zero RetCode is still sent as tag 8 followed by a zero byte.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    public bool HasScendId {
      get { return hasScendId; }
    }
    public int ScendId {
      get { return scendId_; }
      set { SetScendId(value); }
    }
    public void SetScendId(int value) {
      hasScendId = true;
      scendId_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// With neither flag set the size is 0 and WriteTo emits nothing. With RetCode = 1 and ScendId
    /// = 300 the size is (1 + 1) + (1 + 2) = 5.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasScendId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ScendId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasScendId) {
        output.WriteInt32(2, ScendId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCQuickChangeSceneRet result = (GCQuickChangeSceneRet) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 8 is field 1 and 16 is field 2, both varints. A repeated tag overwrites the earlier
          // value.
          case 8: {
            result.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            result.ScendId = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// Neither field holds a nested message, so there is nothing to check and the result is true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class GCRetSublineInfo : PacketDistributed {
    #region Fields
    public const int statusFieldNumber = 1;
    /// <summary>
    /// Values of repeated int32 field 1, kept in arrival order.
    /// </summary>
    private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();
    #endregion
    #region Properties
    /// <summary>
    /// <code>
    /// repeated int32 status = 1;
    /// </code>
    /// </summary>
    public scg::IList<int> statusList {
      // Read-only view of status_; values are added through AddStatus.
      get { return pbc::Lists.AsReadOnly(status_); }
    }
    /// <summary>
    /// <code>
    /// repeated int32 status = 1;
    /// </code>
    /// </summary>
    public int statusCount {
      get { return status_.Count; }
    }
    /// <summary>
    /// <code>
    /// repeated int32 status = 1;
    /// </code>
    /// </summary>
    public int GetStatus(int index) {
      return status_[index];
    }
    /// <summary>
    /// <code>
    /// repeated int32 status = 1;
    /// </code>
    /// </summary>
    public void AddStatus(int value) {
      status_.Add(value);
    }
    #endregion
    #region Methods
    /// <summary>
    /// Counts the unpacked encoding: each value's varint bytes plus one tag byte per element, since
    /// the tag for field 1 as a varint is 8 and fits in one byte. Example: values 1 and 300 give
    /// dataSize 1 + 2 = 3, plus 2 tag bytes, 5 in all. An empty list gives 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (int element in statusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * status_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // Writes each value with its own tag, the same unpacked form that SerializedSize counts.
      if (status_.Count > 0) {
        foreach (int element in statusList) {
          output.WriteInt32(1, element);
        }
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCRetSublineInfo result = (GCRetSublineInfo) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            // Only tag 8, the unpacked varint form of field 1, is matched. Each value is appended
            // after any already held.
            result.AddStatus(input.ReadInt32());
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class SSPlayerDisconnect : PacketDistributed {
    #region Fields
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Has-flags for the three fields. Only fields marked present are counted and written.
    /// </summary>
    private bool hasPlayerId;
    private int playerId_ = 0;
    public const int accountIdFieldNumber = 2;
    private bool hasAccountId;
    /// <summary>
    /// AccountId is 64-bit, so it goes through ComputeInt64Size, WriteInt64 and ReadInt64 instead
    /// of the 32-bit calls.
    /// </summary>
    private long accountId_ = 0L;
    public const int appIdFieldNumber = 3;
    private bool hasAppId;
    private string appId_ = "";
    #endregion
    #region Properties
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

    public bool HasAppId {
      get { return hasAppId; }
    }
    public string AppId {
      get { return appId_; }
      set { SetAppId(value); }
    }
    /// <summary>
    /// Stores the reference as given. ComputeStringSize later counts the UTF-8 byte length of this
    /// string, not its character count.
    /// </summary>
    public void SetAppId(string value) {
      hasAppId = true;
      appId_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Field 3 costs a tag byte, a varint length and the UTF-8 bytes, so AppId "abc" adds 1 + 1 + 3
    /// = 5. AccountId = 1 adds 1 + 1 = 2.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasAccountId) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, AccountId);
      }
      if (HasAppId) {
        size += pb::CodedOutputStream.ComputeStringSize(3, AppId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasAccountId) {
        output.WriteInt64(2, AccountId);
      }
      if (HasAppId) {
        output.WriteString(3, AppId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      SSPlayerDisconnect result = (SSPlayerDisconnect) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 8 and 16 are fields 1 and 2 as varints, read as int32 and int64 respectively.
          case 8: {
            result.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            result.AccountId = input.ReadInt64();
            break;
          }
          // 26 is field 3 with the length-delimited wire type, (3 << 3) | 2 = 26, which carries
          // the string.
          case 26: {
            result.AppId = input.ReadString();
            break;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// All three fields are scalars or a string, so the check has nothing to inspect and returns
    /// true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class SSPlayerEnterScene : PacketDistributed {
    #region Fields
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    private int playerId_ = 0;
    public const int sendTypeFieldNumber = 2;
    private bool hasSendType;
    private int sendType_ = 0;
    public const int baseSceneIdFieldNumber = 3;
    private bool hasBaseSceneId;
    private int baseSceneId_ = 0;
    public const int sceneIdFieldNumber = 4;
    private bool hasSceneId;
    private int sceneId_ = 0;
    public const int positionFieldNumber = 5;
    private bool hasPosition;
    /// <summary>
    /// Defaults to an empty Msg_Pos instead of null, because Position is counted and written on
    /// every call whether or not it was set.
    /// </summary>
    private global::selnero.message.Msg_Pos position_ = new global::selnero.message.Msg_Pos();
    public const int forcechangeFieldNumber = 6;
    private bool hasForcechange;
    private int forcechange_ = 0;
    #endregion
    #region Properties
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

    public bool HasSendType {
      get { return hasSendType; }
    }
    public int SendType {
      get { return sendType_; }
      set { SetSendType(value); }
    }
    public void SetSendType(int value) {
      hasSendType = true;
      sendType_ = value;
    }

    public bool HasBaseSceneId {
      get { return hasBaseSceneId; }
    }
    public int BaseSceneId {
      get { return baseSceneId_; }
      set { SetBaseSceneId(value); }
    }
    public void SetBaseSceneId(int value) {
      hasBaseSceneId = true;
      baseSceneId_ = value;
    }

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

    public bool HasPosition {
      get { return hasPosition; }
    }
    public global::selnero.message.Msg_Pos Position {
      get { return position_; }
      set { SetPosition(value); } }
    public void SetPosition(global::selnero.message.Msg_Pos value) {
      hasPosition = true;
      position_ = value;
    }

    public bool HasForcechange {
      get { return hasForcechange; }
    }
    public int Forcechange {
      get { return forcechange_; }
      set { SetForcechange(value); }
    }
    public void SetForcechange(int value) {
      // Sets the flag even for 0, so Forcechange = 0 is still sent as tag 48 followed by a zero
      // byte.
      hasForcechange = true;
      forcechange_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Fields are counted in field-number order. Position, field 5, is always included between
    /// SceneId and Forcechange, and each flagged int field adds a tag byte plus its varint.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasSendType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, SendType);
      }
      if (HasBaseSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, BaseSceneId);
      }
      if (HasSceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, SceneId);
      }
      {
        int subsize = Position.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(5) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) subsize) + subsize;
      }
      if (HasForcechange) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Forcechange);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasSendType) {
        output.WriteInt32(2, SendType);
      }
      if (HasBaseSceneId) {
        output.WriteInt32(3, BaseSceneId);
      }
      if (HasSceneId) {
        output.WriteInt32(4, SceneId);
      }
      // Position is emitted between fields 4 and 6 on every write, which keeps the output in
      // field-number order.
      output.WriteTag(5, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) Position.SerializedSize());
      Position.WriteTo(output);
      if (HasForcechange) {
        output.WriteInt32(6, Forcechange);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      SSPlayerEnterScene result = (SSPlayerEnterScene) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 8, 16, 24, 32 and 48 are varint fields 1, 2, 3, 4 and 6. 42 is field 5 as a
          // length-delimited message, since (5 << 3) | 2 = 42.
          case 8: {
            result.PlayerId = input.ReadInt32();
            break;
          }
          case 16: {
            result.SendType = input.ReadInt32();
            break;
          }
          case 24: {
            result.BaseSceneId = input.ReadInt32();
            break;
          }
          case 32: {
            result.SceneId = input.ReadInt32();
            break;
          }
          case 42: {
            // The decoded position replaces the default instance through the setter, which also
            // sets hasPosition.
            global::selnero.message.Msg_Pos subBuilder = new global::selnero.message.Msg_Pos();
            input.ReadMessage(subBuilder);
            result.Position = subBuilder;
            break;
          }
          case 48: {
            result.Forcechange = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      // Checks the nested position only when it was marked present.
      if (HasPosition) {
        if (!Position.IsInitialized()) return false;
      }
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class SSTruckEnterScene : PacketDistributed {
    #region Fields
    public const int gangIdFieldNumber = 1;
    private bool hasGangId;
    /// <summary>
    /// Single 64-bit field, tracked by hasGangId like the other scalars.
    /// </summary>
    private long gangId_ = 0L;
    #endregion
    #region Properties
    public bool HasGangId {
      get { return hasGangId; }
    }
    public long GangId {
      get { return gangId_; }
      set { SetGangId(value); }
    }
    public void SetGangId(long value) {
      hasGangId = true;
      gangId_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// GangId = 1 gives 1 + 1 = 2 bytes. A negative value needs the full ten-byte varint, 11 bytes
    /// with the tag. An unset GangId gives 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGangId) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, GangId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGangId) {
        output.WriteInt64(1, GangId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      SSTruckEnterScene result = (SSTruckEnterScene) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            // Tag 8 is field 1 as a varint, read back as a 64-bit value.
            result.GangId = input.ReadInt64();
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class CGAgreeTeamCall : PacketDistributed {
    #region Fields
    public const int agreeFieldNumber = 1;
    /// <summary>
    /// Has-flags for the two int fields. Setting either one, even to 0, makes it appear on the
    /// wire.
    /// </summary>
    private bool hasAgree;
    private int agree_ = 0;
    public const int transFieldNumber = 2;
    private bool hasTrans;
    private int trans_ = 0;
    #endregion
    #region Properties
    public bool HasAgree {
      get { return hasAgree; }
    }
    public int Agree {
      get { return agree_; }
      set { SetAgree(value); }
    }
    public void SetAgree(int value) {
      hasAgree = true;
      agree_ = value;
    }

    public bool HasTrans {
      get { return hasTrans; }
    }
    public int Trans {
      get { return trans_; }
      set { SetTrans(value); }
    }
    public void SetTrans(int value) {
      hasTrans = true;
      trans_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Agree = 1 and Trans = 0, both set, give (1 + 1) + (1 + 1) = 4 bytes. Unset fields add
    /// nothing.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasAgree) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Agree);
      }
      if (HasTrans) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Trans);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAgree) {
        output.WriteInt32(1, Agree);
      }
      if (HasTrans) {
        output.WriteInt32(2, Trans);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAgreeTeamCall result = (CGAgreeTeamCall) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 8 is field 1 and 16 is field 2, both varints. The last value read for each field wins.
          case 8: {
            result.Agree = input.ReadInt32();
            break;
          }
          case 16: {
            result.Trans = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class CGAgreeTeamFollow : PacketDistributed {
    #region Fields
    public const int agreeFieldNumber = 1;
    private bool hasAgree;
    private int agree_ = 0;
    #endregion
    #region Properties
    public bool HasAgree {
      get { return hasAgree; }
    }
    public int Agree {
      get { return agree_; }
      set { SetAgree(value); }
    }
    public void SetAgree(int value) {
      hasAgree = true;
      agree_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// One optional int: 2 bytes for a value from 0 to 127, 0 bytes when unset.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasAgree) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Agree);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAgree) {
        output.WriteInt32(1, Agree);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGAgreeTeamFollow result = (CGAgreeTeamFollow) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            // Tag 8 is field 1 as a varint and sets both Agree and its has-flag.
            result.Agree = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class CGApplyEnterSence : PacketDistributed {
    #region Fields
    public const int copySceneIdFieldNumber = 1;
    /// <summary>
    /// Has-flags for the two int fields. The size and output include only fields marked present.
    /// </summary>
    private bool hasCopySceneId;
    private int copySceneId_ = 0;
    public const int difficultTypeFieldNumber = 2;
    private bool hasDifficultType;
    private int difficultType_ = 0;
    #endregion
    #region Properties
    public bool HasCopySceneId {
      get { return hasCopySceneId; }
    }
    public int CopySceneId {
      get { return copySceneId_; }
      set { SetCopySceneId(value); }
    }
    public void SetCopySceneId(int value) {
      hasCopySceneId = true;
      copySceneId_ = value;
    }

    public bool HasDifficultType {
      get { return hasDifficultType; }
    }
    public int DifficultType {
      get { return difficultType_; }
      set { SetDifficultType(value); }
    }
    public void SetDifficultType(int value) {
      hasDifficultType = true;
      difficultType_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// CopySceneId = 1000 and DifficultType = 2 give (1 + 2) + (1 + 1) = 5 bytes, since 1000 needs
    /// two varint bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasCopySceneId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, CopySceneId);
      }
      if (HasDifficultType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DifficultType);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopySceneId) {
        output.WriteInt32(1, CopySceneId);
      }
      if (HasDifficultType) {
        output.WriteInt32(2, DifficultType);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGApplyEnterSence result = (CGApplyEnterSence) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // 8 is field 1 and 16 is field 2, both varints. A field seen more than once keeps its
          // last value.
          case 8: {
            result.CopySceneId = input.ReadInt32();
            break;
          }
          case 16: {
            result.DifficultType = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  [global::System.Serializable]
  public class CGApplyJoinSenceTeam : PacketDistributed {
    #region Fields
    public const int teamIdFieldNumber = 1;
    private bool hasTeamId;
    private int teamId_ = 0;
    #endregion
    #region Properties
    public bool HasTeamId {
      get { return hasTeamId; }
    }
    public int TeamId {
      get { return teamId_; }
      set { SetTeamId(value); }
    }
    public void SetTeamId(int value) {
      hasTeamId = true;
      teamId_ = value;
    }
    #endregion
    #region Methods
    /// <summary>
    /// TeamId = 5 gives 2 bytes, TeamId = 128 gives 3, and an unset TeamId gives 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasTeamId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, TeamId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasTeamId) {
        output.WriteInt32(1, TeamId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      CGApplyJoinSenceTeam result = (CGApplyJoinSenceTeam) _base;

      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          case 8: {
            // Tag 8 is field 1 as a varint and sets TeamId along with its has-flag.
            result.TeamId = input.ReadInt32();
            break;
          }
        }
      }

      return result;
    }
    /// <summary>
    /// The single int field has no nested parts to check, so the result is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    #endregion
    private int memoizedSerializedSize = -1;
  }

  #endregion
  
}

#endregion Designer generated code
