/*
 * Defines four protocol-buffer messages. WGLanNoticeJoin combines a repeated list of Msg_RankData
 * sub-messages, a repeated list of int ids and one nested Msg_TeamInfo. WGTeamDismiss,
 * AskActivityReward and CGAAFindOut each hold one or two optional int32 fields guarded by presence
 * flags. All four cache their encoded size, write fields in ascending field-number order, and
 * decode by looping over tags into an instance supplied by the caller.
 */
namespace selnero.message {
  using Google.ProtocolBuffers;
  using pb = global::Google.ProtocolBuffers;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using PopsicleList = Google.ProtocolBuffers.Collections.PopsicleList<Msg_RankData>;
  using Popsiclepblist = Google.ProtocolBuffers.Collections.PopsicleList<int>;
  using proto=global::msg;

/// <summary>
/// Its two lists are always serialized in full, and TeamInfo is always serialized whether or not it
/// was assigned.
/// </summary>
[System.Serializable]
public class WGLanNoticeJoin : PacketDistributed {

  #region Members
  public const int lansquenetFieldNumber = 1;
  /// <summary>
  /// The public list view is read-only, so entries are added only through AddLansquenet. The list
  /// starts empty, so an untouched instance contributes no field-1 bytes.
  /// </summary>
  private PopsicleList lansquenet_ = new PopsicleList();
  public IList<Msg_RankData> lansquenetList {
    get { return pb::Collections.Lists.AsReadOnly(lansquenet_); }
  }
  public int lansquenetCount {
    get { return lansquenet_.Count; }
  }
  public Msg_RankData GetLansquenet(int index) {
    return lansquenet_[index];
  }

      public void AddLansquenet(Msg_RankData value) {
		  lansquenet_.Add(value);
	  }

  public const int playeridFieldNumber = 2;
  /// <summary>
  /// Holds the ids in insertion order. Duplicates are kept, and each one is encoded separately.
  /// </summary>
  private Popsiclepblist playerid_ = new Popsiclepblist();
  public IList<int> playeridList {
    get { return pb::Collections.Lists.AsReadOnly(playerid_); }
  }
  public int playeridCount {
    get { return playerid_.Count; }
  }
  public int GetPlayerid(int index) {
    return playerid_[index];
  }

  public void AddPlayerid(int value) {
      playerid_.Add(value);
  }

  public const int teamInfoFieldNumber = 3;
  private bool hasTeamInfo;
  /// <summary>
  /// Starts as an empty Msg_TeamInfo rather than null, so SerializedSize and WriteTo can call into
  /// it before anything is assigned. Serialization ignores hasTeamInfo; only IsInitialized consults
  /// the flag.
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
  #endregion
  
  #region Serialize
  /// <summary>
  /// -1 means "not computed". Adding list entries or replacing TeamInfo after the first
  /// SerializedSize call does not reset this cache.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    // Each record costs a one-byte tag, plus a varint of its body length, plus the body. A 20-byte
    // record costs 1 + 1 + 20 = 22, and a 200-byte one costs 1 + 2 + 200 = 203.
    foreach (Msg_RankData element in lansquenetList) {
      int size__ = element.SerializedSize();
      size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) size__) + size__;
    }
    {
      int dataSize = 0;
      foreach (int element in playeridList) {
        dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += dataSize;
      // Ids are sent unpacked, each behind its own one-byte tag for field 2. For ids 3 and 300:
      // data 1 + 2 = 3 bytes, plus 2 tag bytes, gives 5.
      size += 1 * playerid_.Count;
    }
    {
      // Counted unconditionally: even an unassigned TeamInfo costs at least a tag byte and a
      // length byte.
      int size__ = TeamInfo.SerializedSize();
      size += pb::CodedOutputStream.ComputeTagSize(3) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) size__) + size__;
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    foreach (Msg_RankData element in lansquenetList) {
      // The length prefix is taken from the same SerializedSize that the size calculation used, so
      // the prefix and the body written next agree.
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) element.SerializedSize());
      element.WriteTo(output);
    }
    {
      if(playerid_.Count > 0) {
        foreach (int element in playeridList) {
          // One tag per id, matching the per-element tag byte counted in SerializedSize.
          output.WriteInt32(2, element);
        }
      }
    }
    // Written even when HasTeamInfo is false, in which case the default Msg_TeamInfo created at
    // construction is encoded.
    output.WriteTag(3, pb::WireFormat.WireType.LengthDelimited);
    output.WriteRawVarint32((uint) TeamInfo.SerializedSize());
    TeamInfo.WriteTo(output);
  }

  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Fills _base, which must be a WGLanNoticeJoin or the cast throws. Tag 10 is field 1
  /// length-delimited, 16 is field 2 as a varint, and 26 is field 3 length-delimited. A zero tag
  /// ends the input.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    WGLanNoticeJoin result = ((WGLanNoticeJoin)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
	}
	case 10: {
          // Each record is read into a fresh object and appended. Repeated tags therefore
          // accumulate, and merging into a non-empty instance adds after the existing entries.
          Msg_RankData element = new Msg_RankData();
          input.ReadMessage(element);
          result.AddLansquenet(element);
       break;
	}
	case 16: {
			result.AddPlayerid(input.ReadInt32());
		break;
	}
	case 26: {
			Msg_TeamInfo element = new Msg_TeamInfo();
			input.ReadMessage(element);
			// Replaces the default instance and raises hasTeamInfo through the setter. A second
			// field-3 entry replaces the first rather than merging with it.
			result.TeamInfo = element;
		break;
	}
      }
    }
  }
  #endregion
  
  /// <summary>
  /// Fails if any rank record reports itself uninitialized. TeamInfo is checked only once it has
  /// been assigned, even though it is serialized either way.
  /// </summary>
  public override bool IsInitialized() {
    foreach (Msg_RankData element in lansquenetList) {
      if (!element.IsInitialized()) return false;
    }
    if (hasTeamInfo) {
      if (!TeamInfo.IsInitialized()) return false;
    }
    return true;
  }
  
}

/// <summary>
/// 对方解散队伍
/// </summary>
[System.Serializable]
public class WGTeamDismiss : PacketDistributed {

  #region Members
  /// <summary>
  /// Carries a single optional team id under field 1; with nothing assigned the message serializes
  /// to zero bytes.
  /// </summary>
  public const int teamIdFieldNumber = 1;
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
  #endregion
  
  #region Serialize
  /// <summary>
  /// -1 means "not computed"; the first call stores the size, and later SetTeamId calls do not
  /// reset it.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasTeamId) {
      // One tag byte plus the varint: TeamId 7 costs 2 bytes, and a negative id costs 11.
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
  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Fills _base, which must be a WGTeamDismiss or the cast throws. Tag 8 is field 1 as a varint,
  /// and tag 0 marks the end of input.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    WGTeamDismiss result = ((WGTeamDismiss)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
	}
	case 8: {
		  result.TeamId = input.ReadInt32();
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
/// 活动结束通知服务器发奖励
/// </summary>
[System.Serializable]
public class AskActivityReward : PacketDistributed {

  #region Members
  /// <summary>
  /// Two independent optional fields; either can be sent without the other, since each has its own
  /// presence flag.
  /// </summary>
  public const int activityTypeFieldNumber = 1;
  private bool hasActivityType;
  private int activityType_ = 0;
  public bool HasActivityType {
    get { return hasActivityType; }
  }
  public int ActivityType {
    get { return activityType_; }
    set { SetActivityType(value); }
  }
  public void SetActivityType(int value) {
      hasActivityType = true;
      activityType_ = value;
  }
  public const int activitySortFieldNumber = 2;
  private bool hasActivitySort;
  private int activitySort_ = 0;
  public bool HasActivitySort {
    get { return hasActivitySort; }
  }
  public int ActivitySort {
    get { return activitySort_; }
    set { SetActivitySort(value); }
  }
  public void SetActivitySort(int value) {
      hasActivitySort = true;
      activitySort_ = value;
  }
  #endregion
  
  #region Serialize
  /// <summary>
  /// Caches the sum of the flagged fields on first use. ActivityType 2 and ActivitySort 1 give 2 +
  /// 2 = 4 bytes.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasActivityType) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, ActivityType);
    }
    if (HasActivitySort) {
      size += pb::CodedOutputStream.ComputeInt32Size(2, ActivitySort);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasActivityType) {
      output.WriteInt32(1, ActivityType);
    }
    if (HasActivitySort) {
      output.WriteInt32(2, ActivitySort);
    }
  }
  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Tag 8 sets ActivityType and tag 16 sets ActivitySort; a repeated tag overwrites the earlier
  /// value, and tag 0 ends the loop.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    AskActivityReward result = ((AskActivityReward)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
	}
	case 8: {
		  result.ActivityType = input.ReadInt32();
       break;
	}
	case 16: {
		  result.ActivitySort = input.ReadInt32();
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
[System.Serializable]
public class CGAAFindOut : PacketDistributed {

  #region Members
  /// <summary>
  /// One optional int32 field; the message is empty on the wire until SetQuestionid is called.
  /// </summary>
  public const int questionidFieldNumber = 1;
  private bool hasQuestionid;
  private int questionid_ = 0;
  public bool HasQuestionid {
    get { return hasQuestionid; }
  }
  public int Questionid {
    get { return questionid_; }
    set { SetQuestionid(value); }
  }
  public void SetQuestionid(int value) {
      hasQuestionid = true;
      questionid_ = value;
  }
  #endregion
  
  #region Serialize
  /// <summary>
  /// -1 marks "not computed"; the cached size is not reset by later assignments.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasQuestionid) {
      size += pb::CodedOutputStream.ComputeInt32Size(1, Questionid);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(pb::CodedOutputStream output) {
    int size = SerializedSize();
    if (HasQuestionid) {
      output.WriteInt32(1, Questionid);
    }
  }
  #endregion
  
  #region MergeFrom
  /// <summary>
  /// Fills _base, which must be a CGAAFindOut or the cast throws. Tag 8 sets Questionid and tag 0
  /// returns the filled instance.
  /// </summary>
  public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
  {
    CGAAFindOut result = ((CGAAFindOut)_base);
    while (true) {
      uint tag = input.ReadTag();
      switch (tag) {
        case 0: {
          return result;
	}
	case 8: {
		  result.Questionid = input.ReadInt32();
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
