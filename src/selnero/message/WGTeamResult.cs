/*
 * Encodes a result code, a player id, a nested Msg_TeamInfo, and a target id and name as a
 * protocol-buffer message. The four scalar fields are optional and guarded by presence flags that
 * their setters raise. TeamInfo, in contrast, is always sized and written as field 3, using a
 * default instance when nothing was assigned. SerializedSize caches its total on first use,
 * WriteTo emits fields 1 to 5 in order, and MergeFrom decodes tags into a supplied instance until
 * the input ends.
 */
namespace selnero.message {
  using Google.ProtocolBuffers;
  using pb = global::Google.ProtocolBuffers;
  using System;
  using PopsicleList = Google.ProtocolBuffers.Collections.PopsicleList<Msg_TeamMemberInfo>;
  using proto=global::msg;

/// <summary>
/// 组队的结果
/// </summary>
[System.Serializable]
public class WGTeamResult : PacketDistributed {

  #region Members
  public const int resultTypeFieldNumber = 1;
  private bool hasResultType;
  private int resultType_ = 0;
  public bool HasResultType {
    get { return hasResultType; }
  }
  public int ResultType {
    get { return resultType_; }
    set { SetResultType(value); }
  }
  public void SetResultType(int value) {
      hasResultType = true;
      resultType_ = value;
  }

  public const int playerIdFieldNumber = 2;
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

  public const int teamInfoFieldNumber = 3;
  private bool hasTeamInfo;
  /// <summary>
  /// Starts as an empty Msg_TeamInfo rather than null, so size and write can always call into it.
  /// hasTeamInfo only affects IsInitialized.
  /// </summary>
  private Msg_TeamInfo teamInfo_ = new Msg_TeamInfo();
  public bool HasTeamInfo {
    get { return hasTeamInfo; }
  }
  public Msg_TeamInfo TeamInfo {
    get { return teamInfo_; }
    set { SetTeamInfo(value); }
  }
  public void SetTeamInfo(Msg_TeamInfo value) {
      hasTeamInfo = true;
      teamInfo_ = value;
  }

  public const int targetIdFieldNumber = 4;
  private bool hasTargetId;
  private int targetId_ = 0;
  public bool HasTargetId {
    get { return hasTargetId; }
  }
  public int TargetId {
    get { return targetId_; }
    set { SetTargetId(value); }
  }
  public void SetTargetId(int value) {
      hasTargetId = true;
      targetId_ = value;
  }

  public const int targetNameFieldNumber = 5;
  private bool hasTargetName;
  private string targetName_ = "";
  public bool HasTargetName {
    get { return hasTargetName; }
  }
  public string TargetName {
    get { return targetName_; }
    set { SetTargetName(value); }
  }
  public void SetTargetName(string value) {
      hasTargetName = true;
      targetName_ = value;
  }
  #endregion
  
  #region Serialize
  /// <summary>
  /// -1 means "not computed". Assigning fields or replacing TeamInfo after the first call does not
  /// reset the cache.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasResultType) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, ResultType);
    }
    if (HasPlayerId) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerId);
    }
    {
      // Always counted: a tag byte, plus a varint of the nested size, plus the nested bytes. A
      // 30-byte team record adds 1 + 1 + 30 = 32.
      int size__ = TeamInfo.SerializedSize();
      size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) size__) + size__;
    }
    if (HasTargetId) {
      size += pb::CodedOutputStream.ComputeInt32Size(4, TargetId);
    }
    if (HasTargetName) {
      size += pb::CodedOutputStream.ComputeStringSize(5, TargetName);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasResultType) {
      output.WriteInt32(1, ResultType);
    }
    if (HasPlayerId) {
      output.WriteInt32(2, PlayerId);
    }
    // Written regardless of HasTeamInfo. A receiver decoding with this class therefore sees
    // HasTeamInfo true after the round trip, even when the sender never assigned it.
    output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
    output.WriteRawVarint32((uint) TeamInfo.SerializedSize());
    TeamInfo.WriteTo(output);
    if (HasTargetId) {
      output.WriteInt32(4, TargetId);
    }
    if (HasTargetName) {
      output.WriteString(5, TargetName);
    }
  }

  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Fills _base, which must be a WGTeamResult or the cast throws. Tags are (field &lt;&lt; 3) |
  /// wire type: 8, 16 and 32 are the int fields, while 26 (nested team info) and 42 (target name)
  /// are length-delimited.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    WGTeamResult result = ((WGTeamResult)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
	}
	case 8: {
		  result.ResultType = input.ReadInt32();
       break;
	}
	case 16: {
		  result.PlayerId = input.ReadInt32();
       break;
	}
	case 26: {
			// Decoded into a fresh object and assigned through the setter, which raises
			// hasTeamInfo. A repeated field-3 entry replaces the earlier one.
			Msg_TeamInfo element = new Msg_TeamInfo();
			input.ReadMessage(element);
			result.TeamInfo = element;
		break;
	}
	case 32: {
		  result.TargetId = input.ReadInt32();
       break;
	}
	case 42: {
		  result.TargetName = input.ReadString();
       break;
	}
      }
    }
  }
  #endregion
  
  /// <summary>
  /// Validates the nested team info only when it has been assigned; the scalar fields are never
  /// required.
  /// </summary>
  public override bool IsInitialized() {
    if (hasTeamInfo) {
      if (!TeamInfo.IsInitialized()) return false;
    }
    return true;
  }
  
}
}
