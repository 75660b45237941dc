/*
 * Describes a team by its id, two integer status fields, its leader's id, name, level and career,
 * and its current and maximum member counts, and encodes it as a protocol-buffer message. Every
 * field is optional and carries a presence flag that only its setter raises. SerializedSize sums
 * the sizes of the flagged fields once and caches the total. WriteTo emits them in field order,
 * and MergeFrom reads tags into a supplied instance until the input runs out. Decoded fields are
 * assigned through the setters and so come back flagged.
 */
namespace selnero.message {
  using Google.ProtocolBuffers;
  using pb = global::Google.ProtocolBuffers;
  using System;
  using selnero;
  using selnero.message;

/// <summary>
/// With no required fields, an instance with nothing assigned serializes to zero bytes.
/// </summary>
[System.Serializable]
public class Msg_WaitTeamInfo : PacketDistributed {

  #region Members
  public const int teamIdFieldNumber = 1;
  /// <summary>
  /// Raised on the first assignment and never lowered; assigning 0 still makes TeamId part of the
  /// output.
  /// </summary>
  private bool hasTeamId;
  private int teamId_ = 0;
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

  public const int isAutoTeamFieldNumber = 2;
  private bool hasIsAutoTeam;
  private int isAutoTeam_ = 0;
  public bool HasIsAutoTeam {
    get { return hasIsAutoTeam; }
  }
  public int IsAutoTeam {
    get { return isAutoTeam_; }
    set { SetIsAutoTeam(value); }
  }
  public void SetIsAutoTeam(int value) {
      hasIsAutoTeam = true;
      isAutoTeam_ = value;
  }

  public const int teamStatusFieldNumber = 3;
  private bool hasTeamStatus;
  private int teamStatus_ = 0;
  public bool HasTeamStatus {
    get { return hasTeamStatus; }
  }
  public int TeamStatus {
    get { return teamStatus_; }
    set { SetTeamStatus(value); }
  }
  public void SetTeamStatus(int value) {
      hasTeamStatus = true;
      teamStatus_ = value;
  }

  public const int leaderIdFieldNumber = 4;
  private bool hasLeaderId;
  private int leaderId_ = 0;
  public bool HasLeaderId {
    get { return hasLeaderId; }
  }
  public int LeaderId {
    get { return leaderId_; }
    set { SetLeaderId(value); }
  }
  public void SetLeaderId(int value) {
      hasLeaderId = true;
      leaderId_ = value;
  }

  public const int leaderNameFieldNumber = 5;
  private bool hasLeaderName;
  /// <summary>
  /// Stays unsent until SetLeaderName is called. From then on it is encoded as a length-prefixed
  /// UTF-8 string under field 5.
  /// </summary>
  private string leaderName_ = "";
  public bool HasLeaderName {
    get { return hasLeaderName; }
  }
  public string LeaderName {
    get { return leaderName_; }
    set { SetLeaderName(value); }
  }
  public void SetLeaderName(string value) {
      hasLeaderName = true;
      leaderName_ = value;
  }

  public const int leaderLevelFieldNumber = 6;
  private bool hasLeaderLevel;
  private int leaderLevel_ = 0;
  public bool HasLeaderLevel {
    get { return hasLeaderLevel; }
  }
  public int LeaderLevel {
    get { return leaderLevel_; }
    set { SetLeaderLevel(value); }
  }
  public void SetLeaderLevel(int value) {
      hasLeaderLevel = true;
      leaderLevel_ = value;
  }

  public const int leaderCareerIdFieldNumber = 7;
  private bool hasLeaderCareerId;
  private int leaderCareerId_ = 0;
  public bool HasLeaderCareerId {
    get { return hasLeaderCareerId; }
  }
  public int LeaderCareerId {
    get { return leaderCareerId_; }
    set { SetLeaderCareerId(value); }
  }
  public void SetLeaderCareerId(int value) {
      hasLeaderCareerId = true;
      leaderCareerId_ = value;
  }

  public const int memberSizeFieldNumber = 8;
  private bool hasMemberSize;
  /// <summary>
  /// Nothing here ties MemberSize to MaxMemberSize; both are sent exactly as assigned.
  /// </summary>
  private int memberSize_ = 0;
  public bool HasMemberSize {
    get { return hasMemberSize; }
  }
  public int MemberSize {
    get { return memberSize_; }
    set { SetMemberSize(value); }
  }
  public void SetMemberSize(int value) {
      hasMemberSize = true;
      memberSize_ = value;
  }

  public const int maxMemberSizeFieldNumber = 9;
  private bool hasMaxMemberSize;
  private int maxMemberSize_ = 0;
  public bool HasMaxMemberSize {
    get { return hasMaxMemberSize; }
  }
  public int MaxMemberSize {
    get { return maxMemberSize_; }
    set { SetMaxMemberSize(value); }
  }
  public void SetMaxMemberSize(int value) {
      hasMaxMemberSize = true;
      maxMemberSize_ = value;
  }
  #endregion
  
  /// <summary>
  /// -1 marks "not yet computed". The first SerializedSize call replaces it, and later setter calls
  /// do not reset it, so the cached size keeps the earlier field state.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasTeamId) {
      // Each int32 field costs a one-byte tag plus its varint: TeamId 1 costs 2 bytes, 200 costs
      // 3, and a negative value costs 11.
      size += pb::CodedOutputStream.ComputeInt32Size(1, TeamId);
    }
    if (HasIsAutoTeam) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, IsAutoTeam);
    }
    if (HasTeamStatus) {
      size += pb::CodedOutputStream.ComputeInt32Size(3, TeamStatus);
    }
    if (HasLeaderId) {
      size += pb::CodedOutputStream.ComputeInt32Size(4, LeaderId);
    }
    if (HasLeaderName) {
      // LeaderName "abcd" costs 1 tag byte + 1 length byte + 4 data bytes = 6.
      size += pb::CodedOutputStream.ComputeStringSize(5, LeaderName);
    }
    if (HasLeaderLevel) {
      size += pb::CodedOutputStream.ComputeInt32Size(6, LeaderLevel);
    }
    if (HasLeaderCareerId) {
      size += pb::CodedOutputStream.ComputeInt32Size(7, LeaderCareerId);
    }
    if (HasMemberSize) {
      size += pb::CodedOutputStream.ComputeInt32Size(8, MemberSize);
    }
    if (HasMaxMemberSize) {
      size += pb::CodedOutputStream.ComputeInt32Size(9, MaxMemberSize);
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  
  
  public override void WriteTo(pb::CodedOutputStream output) {
    // Filling the size cache here means a later SerializedSize call returns the stored value
    // without recomputing.
    int size = SerializedSize();
    if (HasTeamId) {
      output.WriteInt32(1, TeamId);
    }
    if (HasIsAutoTeam) {
      output.WriteInt32(2, IsAutoTeam);
    }
    if (HasTeamStatus) {
      output.WriteInt32(3, TeamStatus);
    }
    if (HasLeaderId) {
      output.WriteInt32(4, LeaderId);
    }
    if (HasLeaderName) {
      output.WriteString(5, LeaderName);
    }
    if (HasLeaderLevel) {
      output.WriteInt32(6, LeaderLevel);
    }
    if (HasLeaderCareerId) {
      output.WriteInt32(7, LeaderCareerId);
    }
    if (HasMemberSize) {
      output.WriteInt32(8, MemberSize);
    }
    if (HasMaxMemberSize) {
      output.WriteInt32(9, MaxMemberSize);
    }
  }

  /// <summary>
  /// Writes into _base, which must be a Msg_WaitTeamInfo or the cast throws, and returns that same
  /// object. Tags follow (field &lt;&lt; 3) | wire type: 8, 16, 24 and 32 are fields 1 to 4 as
  /// varints, and 42 is field 5 length-delimited (5 &lt;&lt; 3 | 2).
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    Msg_WaitTeamInfo result = ((Msg_WaitTeamInfo)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        // A zero tag marks the end of input and is the loop's normal exit.
        case 0: {
          return result;
	}
	case 8: {
		  // The property setter raises the presence flag; a repeated tag overwrites the earlier
		  // value.
		  result.TeamId = input.ReadInt32();
       break;
	}
	case 16: {
		  result.IsAutoTeam = input.ReadInt32();
       break;
	}
	case 24: {
		  result.TeamStatus = input.ReadInt32();
       break;
	}
	case 32: {
		  result.LeaderId = input.ReadInt32();
       break;
	}
	case 42: {
		  result.LeaderName = input.ReadString();
       break;
	}
	case 48: {
		  result.LeaderLevel = input.ReadInt32();
       break;
	}
	case 56: {
		  result.LeaderCareerId = input.ReadInt32();
       break;
	}
	case 64: {
		  result.MemberSize = input.ReadInt32();
       break;
	}
	case 72: {
		  result.MaxMemberSize = input.ReadInt32();
       break;
	}
      }
    }
  }
  
  
  /// <summary>
  /// Returns true unconditionally, since no field is required and there are no sub-messages.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }
  
}
}
