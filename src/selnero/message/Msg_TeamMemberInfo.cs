/*
 * Encodes one team member's record as a protocol-buffer message and decodes it back. Each of the
 * eleven fields pairs a value with a presence flag that only its setter raises. SerializedSize,
 * WriteTo and MergeFrom act only on fields whose flag is set. SerializedSize computes the encoded
 * length once and caches it, and WriteTo emits the set fields in ascending field-number order.
 * MergeFrom reads tags until the input ends and fills an existing instance through the same
 * setters, so decoded fields come back flagged as present.
 */
namespace selnero.message {
  using Google.ProtocolBuffers;
  using pb = global::Google.ProtocolBuffers;
  using System;
  using selnero;
  using selnero.message;

/// <summary>
/// No field is required, so the presence flags alone decide what is sent: an unset field is
/// skipped, not written as its default 0 or empty string.
/// </summary>
[System.Serializable]
public class Msg_TeamMemberInfo : PacketDistributed {

  #region Members
  public const int playerIdFieldNumber = 1;
  /// <summary>
  /// Raised by SetPlayerId, directly or through the PlayerId setter, and never cleared. Once any
  /// value is assigned, even 0, the field is encoded.
  /// </summary>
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

  public const int playerGuidFieldNumber = 2;
  private bool hasPlayerGuid;
  /// <summary>
  /// A 64-bit id, sized and written as an int64 varint under field 2 (tag 16). It is the only long
  /// field in this message.
  /// </summary>
  private long playerGuid_ = 0L;
  public bool HasPlayerGuid {
    get { return hasPlayerGuid; }
  }
  public long PlayerGuid {
    get { return playerGuid_; }
    set { SetPlayerGuid(value); }
  }
  public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
  }

  public const int playerNameFieldNumber = 3;
  private bool hasPlayerName;
  /// <summary>
  /// The empty default is not sent while HasPlayerName is false. Assigning "" explicitly sets the
  /// flag, and the string is then encoded with a zero length.
  /// </summary>
  private string playerName_ = "";
  public bool HasPlayerName {
    get { return hasPlayerName; }
  }
  public string PlayerName {
    get { return playerName_; }
    set { SetPlayerName(value); }
  }
  public void SetPlayerName(string value) {
      hasPlayerName = true;
      playerName_ = value;
  }

  public const int roleLevelFieldNumber = 4;
  private bool hasRoleLevel;
  private int roleLevel_ = 0;
  public bool HasRoleLevel {
    get { return hasRoleLevel; }
  }
  public int RoleLevel {
    get { return roleLevel_; }
    set { SetRoleLevel(value); }
  }
  public void SetRoleLevel(int value) {
      hasRoleLevel = true;
      roleLevel_ = value;
  }

  public const int careerIdFieldNumber = 5;
  private bool hasCareerId;
  private int careerId_ = 0;
  public bool HasCareerId {
    get { return hasCareerId; }
  }
  public int CareerId {
    get { return careerId_; }
    set { SetCareerId(value); }
  }
  public void SetCareerId(int value) {
      hasCareerId = true;
      careerId_ = value;
  }

  public const int sexIdFieldNumber = 6;
  private bool hasSexId;
  private int sexId_ = 0;
  public bool HasSexId {
    get { return hasSexId; }
  }
  public int SexId {
    get { return sexId_; }
    set { SetSexId(value); }
  }
  public void SetSexId(int value) {
      hasSexId = true;
      sexId_ = value;
  }

  public const int maxHpFieldNumber = 7;
  private bool hasMaxHp;
  private int maxHp_ = 0;
  public bool HasMaxHp {
    get { return hasMaxHp; }
  }
  public int MaxHp {
    get { return maxHp_; }
    set { SetMaxHp(value); }
  }
  public void SetMaxHp(int value) {
      hasMaxHp = true;
      maxHp_ = value;
  }

  public const int isLeaderFieldNumber = 8;
  private bool hasIsLeader;
  private int isLeader_ = 0;
  public bool HasIsLeader {
    get { return hasIsLeader; }
  }
  public int IsLeader {
    get { return isLeader_; }
    set { SetIsLeader(value); }
  }
  public void SetIsLeader(int value) {
      hasIsLeader = true;
      isLeader_ = value;
  }

  public const int chaoDuItemIdFieldNumber = 9;
  private bool hasChaoDuItemId;
  private int chaoDuItemId_ = 0;
  public bool HasChaoDuItemId {
    get { return hasChaoDuItemId; }
  }
  public int ChaoDuItemId {
    get { return chaoDuItemId_; }
    set { SetChaoDuItemId(value); }
  }
  public void SetChaoDuItemId(int value) {
      hasChaoDuItemId = true;
      chaoDuItemId_ = value;
  }

  public const int fightValueFieldNumber = 10;
  private bool hasFightValue;
  private int fightValue_ = 0;
  public bool HasFightValue {
    get { return hasFightValue; }
  }
  public int FightValue {
    get { return fightValue_; }
    set { SetFightValue(value); }
  }
  public void SetFightValue(int value) {
      hasFightValue = true;
      fightValue_ = value;
  }

    public const int isLansquenetFieldNumber = 11;
    private bool hasIsLansquenet;
    private int isLansquenet_ = 0;
    public bool HasIsLansquenet
    {
	  get { return hasIsLansquenet; }
    }
    public int IsLansquenet
    {
	  get { return isLansquenet_; }
	  set { SetIsLansquenet(value); }
    }
    public void SetIsLansquenet(int value) {
		  hasIsLansquenet = true;
		  isLansquenet_ = value;
    }
  #endregion
  

  #region Serialize
  /// <summary>
  /// -1 means the size has not been computed yet; a real size is never negative. No setter resets
  /// this cache, so the value reflects the fields as they were at the first SerializedSize call.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasPlayerId) {
      // ComputeInt32Size counts one tag byte for field numbers up to 15, plus the value's varint.
      // PlayerId 5 costs 1 + 1 = 2 bytes and 300 costs 1 + 2 = 3. Any negative value costs 11,
      // because int32 negatives are sign-extended to ten varint bytes.
      size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
    }
    if (HasPlayerGuid) {
      size += pb::CodedOutputStream.ComputeInt64Size(2, PlayerGuid);
    }
    if (HasPlayerName) {
      // A string costs one tag byte, plus a varint of its UTF-8 byte length, plus those bytes.
      // "abc" under field 3 gives 1 + 1 + 3 = 5.
      size += pb::CodedOutputStream.ComputeStringSize(3, PlayerName);
    }
    if (HasRoleLevel) {
      size += pb::CodedOutputStream.ComputeInt32Size(4, RoleLevel);
    }
    if (HasCareerId) {
      size += pb::CodedOutputStream.ComputeInt32Size(5, CareerId);
    }
    if (HasSexId) {
      size += pb::CodedOutputStream.ComputeInt32Size(6, SexId);
    }
    if (HasMaxHp) {
      size += pb::CodedOutputStream.ComputeInt32Size(7, MaxHp);
    }
    if (HasIsLeader) {
      size += pb::CodedOutputStream.ComputeInt32Size(8, IsLeader);
    }
    if (HasChaoDuItemId) {
      size += pb::CodedOutputStream.ComputeInt32Size(9, ChaoDuItemId);
    }
    if (HasFightValue) {
      size += pb::CodedOutputStream.ComputeInt32Size(10, FightValue);
    }
    if (HasIsLansquenet) {
		size += pb::CodedOutputStream.ComputeInt32Size(11, IsLansquenet);
	}
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    // Fills the size cache before any bytes are written.
    int size = SerializedSize();
    if (HasPlayerId) {
      output.WriteInt32(1, PlayerId);
    }
    if (HasPlayerGuid) {
      output.WriteInt64(2, PlayerGuid);
    }
    if (HasPlayerName) {
      output.WriteString(3, PlayerName);
    }
    if (HasRoleLevel) {
      output.WriteInt32(4, RoleLevel);
    }
    if (HasCareerId) {
      output.WriteInt32(5, CareerId);
    }
    if (HasSexId) {
      output.WriteInt32(6, SexId);
    }
    if (HasMaxHp) {
      output.WriteInt32(7, MaxHp);
    }
    if (HasIsLeader) {
      output.WriteInt32(8, IsLeader);
    }
    if (HasChaoDuItemId) {
      output.WriteInt32(9, ChaoDuItemId);
    }
    if (HasFightValue) {
      output.WriteInt32(10, FightValue);
    }
    if (HasIsLansquenet) {
		output.WriteInt32(11, IsLansquenet);
	}
  }
  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Decodes into _base rather than a new object, so _base must be a Msg_TeamMemberInfo or the cast
  /// throws. Fields absent from the stream keep their earlier values. Each tag is (field number
  /// &lt;&lt; 3) | wire type: 8 is field 1 as a varint, 26 is field 3 length-delimited (3 &lt;&lt;
  /// 3 | 2), and 88 is field 11.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    Msg_TeamMemberInfo result = ((Msg_TeamMemberInfo)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        // ReadTag yields 0 when the input is exhausted; this is the loop's normal exit.
        case 0: {
          return result;
	}
	case 8: {
          // Assigning through the property also raises the presence flag. If a tag repeats in the
          // stream, the later value overwrites the earlier one.
          result.PlayerId = input.ReadInt32();
       break;
	}
	case 16: {
          result.PlayerGuid = input.ReadInt64();
       break;
	}
	case 26: {
          result.PlayerName = input.ReadString();
       break;
	}
	case 32: {
          result.RoleLevel = input.ReadInt32();
       break;
	}
	case 40: {
          result.CareerId = input.ReadInt32();
       break;
	}
	case 48: {
          result.SexId = input.ReadInt32();
       break;
	}
	case 56: {
          result.MaxHp = input.ReadInt32();
       break;
	}
	case 64: {
          result.IsLeader = input.ReadInt32();
       break;
	}
	case 72: {
          result.ChaoDuItemId = input.ReadInt32();
       break;
	}
	case 80: {
          result.FightValue = input.ReadInt32();
       break;
	}
	case 88: {
          result.IsLansquenet = input.ReadInt32();
       break;
	}
      }
    }
  }
  #endregion
  
  /// <summary>
  /// Always true: none of the fields is required and none holds a nested message.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
  
}
}
