/*
 * Defines network message classes that derive from PacketDistributed and encode themselves in the
 * protocol buffers wire format through Google.ProtocolBuffers coded streams. Each class keeps a
 * private value and a has-flag for every scalar field, and a list for every repeated field.
 * SerializedSize adds up the encoded size of the fields that are present and caches the total.
 * WriteTo emits those same fields in ascending field-number order. MergeFrom reads tags from an
 * input stream into an existing instance until the stream returns tag 0, and Msg_WuKuiInfo nests
 * Msg_ChallengerInfo children as length-delimited records, so its size and initialization checks
 * recurse into them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  #region Messages
  /// <summary>
  /// Msg_WuKuiInfo holds a repeated list of Msg_ChallengerInfo children at field 1 and four
  /// optional int32 values at fields 2 to 5; on the wire the children come before the scalars.
  /// </summary>
  [global::System.Serializable]
  public class Msg_WuKuiInfo : PacketDistributed {
    public Msg_WuKuiInfo() {}
    /// <summary>
    /// Backing list for field 1; outside code only sees it through the read-only infosList, so
    /// entries are added only by AddInfos or MergeFrom.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_ChallengerInfo> infos_ = new pbc::PopsicleList<global::selnero.message.Msg_ChallengerInfo>();
    public const int infosFieldNumber = 1;
    /// <summary>
    /// Wraps infos_ in a read-only view, so callers that need to change the list must go through
    /// AddInfos.
    /// </summary>
    public scg::IList<global::selnero.message.Msg_ChallengerInfo> infosList {
      get { return pbc::Lists.AsReadOnly(infos_); }
    }
    public int infosCount {
      get { return infos_.Count; }
    }
    /// <summary>
    /// index must be in the range 0 to infosCount - 1.
    /// </summary>
    public global::selnero.message.Msg_ChallengerInfo GetInfos(int index) {
      return infos_[index];
    }
    /// <summary>
    /// Appends to the end of the list; duplicates are kept, and each entry is written as its own
    /// field-1 record.
    /// </summary>
    public void AddInfos(global::selnero.message.Msg_ChallengerInfo value) {
      infos_.Add(value);
    }
    /// <summary>
    /// This field number must match the number passed to ComputeInt32Size and WriteInt32 and the
    /// tag case in MergeFrom, where the tag is the field number shifted left by 3 plus the wire
    /// type; changing only one of them breaks round-tripping.
    /// </summary>
    public const int sportStatusFieldNumber = 2;
    /// <summary>
    /// Records whether field 2 was assigned; only flagged fields are counted and written, so a
    /// field never assigned is absent on the wire, while one explicitly set to 0 is still sent as
    /// two bytes.
    /// </summary>
    private bool hasSportStatus;
    private int sportStatus_ = 0;
    public bool HasSportStatus {
      get { return hasSportStatus; }
    }
    public int SportStatus {
      get { return sportStatus_; }
      set { SetSportStatus(value); }
    }
    /// <summary>
    /// Sets the presence flag as well as the value; the property setter routes here so both paths
    /// mark the field present, and no member of this class clears the flag again.
    /// </summary>
    public void SetSportStatus(int value) {
      hasSportStatus = true;
      sportStatus_ = value;
    }

    public const int curRoundTypeFieldNumber = 3;
    private bool hasCurRoundType;
    private int curRoundType_ = 0;
    public bool HasCurRoundType {
      get { return hasCurRoundType; }
    }
    public int CurRoundType {
      get { return curRoundType_; }
      set { SetCurRoundType(value); }
    }
    public void SetCurRoundType(int value) {
      hasCurRoundType = true;
      curRoundType_ = value;
    }

    public const int remainTimeFieldNumber = 4;
    private bool hasRemainTime;
    private int remainTime_ = 0;
    public bool HasRemainTime {
      get { return hasRemainTime; }
    }
    public int RemainTime {
      get { return remainTime_; }
      set { SetRemainTime(value); }
    }
    public void SetRemainTime(int value) {
      hasRemainTime = true;
      remainTime_ = value;
    }

    public const int targetSeatNumFieldNumber = 5;
    private bool hasTargetSeatNum;
    private int targetSeatNum_ = 0;
    public bool HasTargetSeatNum {
      get { return hasTargetSeatNum; }
    }
    public int TargetSeatNum {
      get { return targetSeatNum_; }
      set { SetTargetSeatNum(value); }
    }
    public void SetTargetSeatNum(int value) {
      hasTargetSeatNum = true;
      targetSeatNum_ = value;
    }

    /// <summary>
    /// Cached encoded size; -1 means not computed yet, and a real size is never negative, so the
    /// sentinel cannot collide with a result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// On the first call, adds up the sizes of the children and of each flagged scalar and stores
    /// the total; later calls return the stored number without reading the fields again.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::selnero.message.Msg_ChallengerInfo element in infosList) {
        int msgSize = element.SerializedSize();
        // Each child costs one tag byte for field 1, a varint prefix holding its length, then its
        // own bytes; a 5-byte child adds 1 + 1 + 5 = 7, and a 200-byte child needs a two-byte
        // prefix, adding 1 + 2 + 200 = 203.
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) + msgSize;
      }
      if (HasSportStatus) {
        // Counts the tag byte plus the varint value, so SportStatus 0 costs 2 bytes and 300 costs
        // 3, while any negative value is sign-extended to a 10-byte varint and costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(2, SportStatus);
      }
      if (HasCurRoundType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurRoundType);
      }
      if (HasRemainTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RemainTime);
      }
      if (HasTargetSeatNum) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, TargetSeatNum);
      }
      // Stored here so the value is reused by the call in WriteTo and by any caller that needs
      // this message's length for a prefix.
      memoizedSerializedSize = size;
      return size;
    }


    /// <summary>
    /// Tests the same has-flags, in the same order, as SerializedSize, so the number of bytes
    /// emitted equals the size that method reports.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_ChallengerInfo element in infosList) {
        // Each child is framed as tag byte 10 (field 1, LengthDelimited), then its size as a
        // varint, then its fields; the prefix must equal what element.WriteTo actually emits, or a
        // reader misframes every field that follows.
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint)element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasSportStatus) {
        output.WriteInt32(2, SportStatus);
      }
      if (HasCurRoundType) {
        output.WriteInt32(3, CurRoundType);
      }
      if (HasRemainTime) {
        output.WriteInt32(4, RemainTime);
      }
      if (HasTargetSeatNum) {
        output.WriteInt32(5, TargetSeatNum);
      }
    }
    /// <summary>
    /// Fills the instance passed as _base rather than a new one: children are appended to any
    /// already present and scalars are overwritten, so merging two streams into one object joins
    /// their lists. _base must be a Msg_WuKuiInfo or the cast throws InvalidCastException, and the
    /// same object is returned.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		Msg_WuKuiInfo _mine = (Msg_WuKuiInfo)(object)_base;
		uint tag;
		// ReadTag returns 0 at the end of input, which is what ends the loop.
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  // Tag 10 is field 1 << 3 with wire type 2 (length-delimited); each record is parsed
			  // into a fresh Msg_ChallengerInfo and then appended.
			  case 10: {
				  global::selnero.message.Msg_ChallengerInfo subBuilder = new global::selnero.message.Msg_ChallengerInfo();
				  input.ReadMessage(subBuilder);
				  _mine.AddInfos(subBuilder);
				  break;
				}
			  // Tag 16 is field 2 << 3 with wire type 0 (varint); tags 24, 32 and 40 follow the
			  // same rule for fields 3, 4 and 5. Assigning through the property also sets the
			  // has-flag.
			  case 16: {
				  _mine.SportStatus = input.ReadInt32();
				  break;
				}
			  case 24: {
				  _mine.CurRoundType = input.ReadInt32();
				  break;
				}
			  case 32: {
				  _mine.RemainTime = input.ReadInt32();
				  break;
				}
			  case 40: {
				  _mine.TargetSeatNum = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    /// <summary>
    /// Reports false as soon as any child is not initialized; an empty list passes, and this
    /// message's own scalar fields are not checked.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_ChallengerInfo element in infosList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }

  }

  /// <summary>
  /// Msg_gangApplyMembers holds six optional scalars: an int64 at field 1, a string at field 2 and
  /// int32 values at fields 3 to 6, with no nested messages.
  /// </summary>
  [global::System.Serializable]
  public class Msg_gangApplyMembers : PacketDistributed {
    public Msg_gangApplyMembers() {}
    public const int memberIdFieldNumber = 1;
    private bool hasMemberId;
    private long memberId_ = 0L;
    public bool HasMemberId {
      get { return hasMemberId; }
    }
    public long MemberId {
      get { return memberId_; }
      set { SetMemberId(value); }
    }
    public void SetMemberId(long value) {
      hasMemberId = true;
      memberId_ = value;
    }

    public const int memberNMFieldNumber = 2;
    private bool hasMemberNM;
    /// <summary>
    /// Defaults to the empty string with HasMemberNM false, so the default is not sent unless a
    /// value is assigned.
    /// </summary>
    private string memberNM_ = "";
    public bool HasMemberNM {
      get { return hasMemberNM; }
    }
    public string MemberNM {
      get { return memberNM_; }
      set { SetMemberNM(value); }
    }
    public void SetMemberNM(string value) {
      hasMemberNM = true;
      memberNM_ = value;
    }

    public const int memberLvlFieldNumber = 3;
    private bool hasMemberLvl;
    private int memberLvl_ = 0;
    public bool HasMemberLvl {
      get { return hasMemberLvl; }
    }
    public int MemberLvl {
      get { return memberLvl_; }
      set { SetMemberLvl(value); }
    }
    public void SetMemberLvl(int value) {
      hasMemberLvl = true;
      memberLvl_ = value;
    }

    public const int memberProFieldNumber = 4;
    private bool hasMemberPro;
    private int memberPro_ = 0;
    public bool HasMemberPro {
      get { return hasMemberPro; }
    }
    public int MemberPro {
      get { return memberPro_; }
      set { SetMemberPro(value); }
    }
    public void SetMemberPro(int value) {
      hasMemberPro = true;
      memberPro_ = value;
    }

    public const int memberAtkFieldNumber = 5;
    private bool hasMemberAtk;
    private int memberAtk_ = 0;
    public bool HasMemberAtk {
      get { return hasMemberAtk; }
    }
    public int MemberAtk {
      get { return memberAtk_; }
      set { SetMemberAtk(value); }
    }
    public void SetMemberAtk(int value) {
      hasMemberAtk = true;
      memberAtk_ = value;
    }

    public const int vipLevelFieldNumber = 6;
    private bool hasVipLevel;
    private int vipLevel_ = 0;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasMemberId) {
        // Counts a tag byte plus the 64-bit varint value; MemberId 1 costs 2 bytes, 128 costs 3,
        // and a negative value costs 11.
        size += pb::CodedOutputStream.ComputeInt64Size(1, MemberId);
      }
      if (HasMemberNM) {
        // Counts the tag, a varint holding the UTF-8 byte count, then those bytes; "abc" costs 1 +
        // 1 + 3 = 5, and a non-ASCII character takes more than one byte.
        size += pb::CodedOutputStream.ComputeStringSize(2, MemberNM);
      }
      if (HasMemberLvl) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MemberLvl);
      }
      if (HasMemberPro) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MemberPro);
      }
      if (HasMemberAtk) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MemberAtk);
      }
      if (HasVipLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, VipLevel);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Emits fields 1 to 6 in order, only those whose has-flag is set.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasMemberId) {
        output.WriteInt64(1, MemberId);
      }
      if (HasMemberNM) {
        output.WriteString(2, MemberNM);
      }
      if (HasMemberLvl) {
        output.WriteInt32(3, MemberLvl);
      }
      if (HasMemberPro) {
        output.WriteInt32(4, MemberPro);
      }
      if (HasMemberAtk) {
        output.WriteInt32(5, MemberAtk);
      }
      if (HasVipLevel) {
        output.WriteInt32(6, VipLevel);
      }
    }
    /// <summary>
    /// Follows the same rules as the other MergeFrom methods: scalars are overwritten, and _base
    /// must be this type for the cast to succeed.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		Msg_gangApplyMembers _mine = (Msg_gangApplyMembers)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  // Tag 8 is field 1 with wire type 0, read as int64 to match WriteInt64.
			  case 8: {
				  _mine.MemberId = input.ReadInt64();
				  break;
				}
			  // Tag 18 is field 2 << 3 with wire type 2: the string is length-delimited, unlike
			  // the varint fields at tags 8, 24, 32, 40 and 48.
			  case 18: {
				  _mine.MemberNM = input.ReadString();
				  break;
				}
			  case 24: {
				  _mine.MemberLvl = input.ReadInt32();
				  break;
				}
			  case 32: {
				  _mine.MemberPro = input.ReadInt32();
				  break;
				}
			  case 40: {
				  _mine.MemberAtk = input.ReadInt32();
				  break;
				}
			  case 48: {
				  _mine.VipLevel = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    /// <summary>
    /// There are no required fields or nested messages to check, so this returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// Msg_gangFihtFinishMembers holds nine optional scalars: int32 values, a string at field 2 and
  /// an int64 at field 8.
  /// </summary>
  [global::System.Serializable]
  public class Msg_gangFihtFinishMembers : PacketDistributed {
    public Msg_gangFihtFinishMembers() {}
    public const int rankPosFieldNumber = 1;
    private bool hasRankPos;
    private int rankPos_ = 0;
    public bool HasRankPos {
      get { return hasRankPos; }
    }
    public int RankPos {
      get { return rankPos_; }
      set { SetRankPos(value); }
    }
    public void SetRankPos(int value) {
      hasRankPos = true;
      rankPos_ = value;
    }

    public const int memberNMFieldNumber = 2;
    private bool hasMemberNM;
    private string memberNM_ = "";
    public bool HasMemberNM {
      get { return hasMemberNM; }
    }
    public string MemberNM {
      get { return memberNM_; }
      set { SetMemberNM(value); }
    }
    public void SetMemberNM(string value) {
      hasMemberNM = true;
      memberNM_ = value;
    }

    public const int memberJobFieldNumber = 3;
    private bool hasMemberJob;
    private int memberJob_ = 0;
    public bool HasMemberJob {
      get { return hasMemberJob; }
    }
    public int MemberJob {
      get { return memberJob_; }
      set { SetMemberJob(value); }
    }
    public void SetMemberJob(int value) {
      hasMemberJob = true;
      memberJob_ = value;
    }

    public const int memberLvlFieldNumber = 4;
    private bool hasMemberLvl;
    private int memberLvl_ = 0;
    public bool HasMemberLvl {
      get { return hasMemberLvl; }
    }
    public int MemberLvl {
      get { return memberLvl_; }
      set { SetMemberLvl(value); }
    }
    public void SetMemberLvl(int value) {
      hasMemberLvl = true;
      memberLvl_ = value;
    }

    public const int memberProFieldNumber = 5;
    private bool hasMemberPro;
    private int memberPro_ = 0;
    public bool HasMemberPro {
      get { return hasMemberPro; }
    }
    public int MemberPro {
      get { return memberPro_; }
      set { SetMemberPro(value); }
    }
    public void SetMemberPro(int value) {
      hasMemberPro = true;
      memberPro_ = value;
    }

    public const int killCountFieldNumber = 6;
    private bool hasKillCount;
    private int killCount_ = 0;
    public bool HasKillCount {
      get { return hasKillCount; }
    }
    public int KillCount {
      get { return killCount_; }
      set { SetKillCount(value); }
    }
    public void SetKillCount(int value) {
      hasKillCount = true;
      killCount_ = value;
    }

    public const int scoreFieldNumber = 7;
    private bool hasScore;
    private int score_ = 0;
    public bool HasScore {
      get { return hasScore; }
    }
    public int Score {
      get { return score_; }
      set { SetScore(value); }
    }
    public void SetScore(int value) {
      hasScore = true;
      score_ = value;
    }

    public const int guidFieldNumber = 8;
    private bool hasGuid;
    /// <summary>
    /// Stored as a 64-bit value, so it is sized, written and read with the Int64 calls rather than
    /// the Int32 ones.
    /// </summary>
    private long guid_ = 0L;
    public bool HasGuid {
      get { return hasGuid; }
    }
    public long Guid {
      get { return guid_; }
      set { SetGuid(value); }
    }
    public void SetGuid(long value) {
      hasGuid = true;
      guid_ = value;
    }

    public const int vipLevelFieldNumber = 9;
    private bool hasVipLevel;
    private int vipLevel_ = 0;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value); }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    /// <summary>
    /// Uses the same -1 sentinel and first-call caching as the other messages.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRankPos) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RankPos);
      }
      if (HasMemberNM) {
        size += pb::CodedOutputStream.ComputeStringSize(2, MemberNM);
      }
      if (HasMemberJob) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MemberJob);
      }
      if (HasMemberLvl) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MemberLvl);
      }
      if (HasMemberPro) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, MemberPro);
      }
      if (HasKillCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, KillCount);
      }
      if (HasScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Score);
      }
      if (HasGuid) {
        // Field 8 is the only 64-bit field in this message; a negative Guid costs 11 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(8, Guid);
      }
      if (HasVipLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, VipLevel);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Emits only flagged fields, in ascending number order from 1 to 9.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRankPos) {
        output.WriteInt32(1, RankPos);
      }
      if (HasMemberNM) {
        output.WriteString(2, MemberNM);
      }
      if (HasMemberJob) {
        output.WriteInt32(3, MemberJob);
      }
      if (HasMemberLvl) {
        output.WriteInt32(4, MemberLvl);
      }
      if (HasMemberPro) {
        output.WriteInt32(5, MemberPro);
      }
      if (HasKillCount) {
        output.WriteInt32(6, KillCount);
      }
      if (HasScore) {
        output.WriteInt32(7, Score);
      }
      if (HasGuid) {
        output.WriteInt64(8, Guid);
      }
      if (HasVipLevel) {
        output.WriteInt32(9, VipLevel);
      }
    }
    /// <summary>
    /// _base must be a Msg_gangFihtFinishMembers; each recognised tag overwrites its field and sets
    /// the has-flag.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		Msg_gangFihtFinishMembers _mine = (Msg_gangFihtFinishMembers)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  case 8: {
				  _mine.RankPos = input.ReadInt32();
				  break;
				}
			  case 18: {
				  _mine.MemberNM = input.ReadString();
				  break;
				}
			  case 24: {
				  _mine.MemberJob = input.ReadInt32();
				  break;
				}
			  case 32: {
				  _mine.MemberLvl = input.ReadInt32();
				  break;
				}
			  case 40: {
				  _mine.MemberPro = input.ReadInt32();
				  break;
				}
			  case 48: {
				  _mine.KillCount = input.ReadInt32();
				  break;
				}
			  case 56: {
				  _mine.Score = input.ReadInt32();
				  break;
				}
			  // Tag 64 is field 8 << 3 with wire type 0, read as int64 to match WriteInt64 in
			  // WriteTo.
			  case 64: {
				  _mine.Guid = input.ReadInt64();
				  break;
				}
			  // Tag 72 is field 9 << 3; field numbers up to 15 keep each tag in a single byte,
			  // which the sizes above rely on.
			  case 72: {
				  _mine.VipLevel = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// S2GateConnectRegist holds three optional int32 fields, group at 1, type at 2 and id at 3, each
  /// sent only when assigned.
  /// </summary>
  [global::System.Serializable]
  public class S2GateConnectRegist : PacketDistributed {
    public S2GateConnectRegist() {}
    public const int serverGroupFieldNumber = 1;
    private bool hasServerGroup;
    private int serverGroup_ = 0;
    public bool HasServerGroup {
      get { return hasServerGroup; }
    }
    public int ServerGroup {
      get { return serverGroup_; }
      set { SetServerGroup(value); }
    }
    public void SetServerGroup(int value) {
      hasServerGroup = true;
      serverGroup_ = value;
    }

    public const int serverTypeFieldNumber = 2;
    private bool hasServerType;
    private int serverType_ = 0;
    public bool HasServerType {
      get { return hasServerType; }
    }
    public int ServerType {
      get { return serverType_; }
      set { SetServerType(value); }
    }
    public void SetServerType(int value) {
      hasServerType = true;
      serverType_ = value;
    }

    public const int serverIDFieldNumber = 3;
    private bool hasServerID;
    private int serverID_ = 0;
    public bool HasServerID {
      get { return hasServerID; }
    }
    public int ServerID {
      get { return serverID_; }
      set { SetServerID(value); }
    }
    public void SetServerID(int value) {
      hasServerID = true;
      serverID_ = value;
    }

    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The total is at most three tag-plus-varint pairs; a message with no field assigned has size
    /// 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasServerGroup) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ServerGroup);
      }
      if (HasServerType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ServerType);
      }
      if (HasServerID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ServerID);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasServerGroup) {
        output.WriteInt32(1, ServerGroup);
      }
      if (HasServerType) {
        output.WriteInt32(2, ServerType);
      }
      if (HasServerID) {
        output.WriteInt32(3, ServerID);
      }
    }
    /// <summary>
    /// _base must be an S2GateConnectRegist; tags 8, 16 and 24 map to fields 1, 2 and 3.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		S2GateConnectRegist _mine = (S2GateConnectRegist)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  case 8: {
				  _mine.ServerGroup = input.ReadInt32();
				  break;
				}
			  case 16: {
				  _mine.ServerType = input.ReadInt32();
				  break;
				}
			  case 24: {
				  _mine.ServerID = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// SSConnectRegist holds two optional int32 fields, with ServerType at field 1 and ServerID at
  /// field 2, numbers that differ from those in S2GateConnectRegist, so bytes written by one class
  /// do not decode correctly as the other.
  /// </summary>
  [global::System.Serializable]
  public class SSConnectRegist : PacketDistributed {
    public SSConnectRegist() {}
    public const int serverTypeFieldNumber = 1;
    private bool hasServerType;
    private int serverType_ = 0;
    public bool HasServerType {
      get { return hasServerType; }
    }
    public int ServerType {
      get { return serverType_; }
      set { SetServerType(value); }
    }
    public void SetServerType(int value) {
      hasServerType = true;
      serverType_ = value;
    }

    public const int serverIDFieldNumber = 2;
    private bool hasServerID;
    private int serverID_ = 0;
    public bool HasServerID {
      get { return hasServerID; }
    }
    public int ServerID {
      get { return serverID_; }
      set { SetServerID(value); }
    }
    public void SetServerID(int value) {
      hasServerID = true;
      serverID_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasServerType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ServerType);
      }
      if (HasServerID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ServerID);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes field 1 and then field 2, each only if flagged.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasServerType) {
        output.WriteInt32(1, ServerType);
      }
      if (HasServerID) {
        output.WriteInt32(2, ServerID);
      }
    }
    /// <summary>
    /// Tag 8 sets ServerType and tag 16 sets ServerID; a value that repeats in the stream
    /// overwrites the earlier one.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		SSConnectRegist _mine = (SSConnectRegist)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  case 8: {
				  _mine.ServerType = input.ReadInt32();
				  break;
				}
			  case 16: {
				  _mine.ServerID = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// WGCommonPrompt holds three optional int32 fields and a repeated string list at field 4.
  /// </summary>
  [global::System.Serializable]
  public class WGCommonPrompt : PacketDistributed {
    public WGCommonPrompt() {}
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

    public const int msgIdFieldNumber = 2;
    private bool hasMsgId;
    private int msgId_ = 0;
    public bool HasMsgId {
      get { return hasMsgId; }
    }
    public int MsgId {
      get { return msgId_; }
      set { SetMsgId(value); }
    }
    public void SetMsgId(int value) {
      hasMsgId = true;
      msgId_ = value;
    }

    public const int msgTypeFieldNumber = 3;
    private bool hasMsgType;
    private int msgType_ = 0;
    public bool HasMsgType {
      get { return hasMsgType; }
    }
    public int MsgType {
      get { return msgType_; }
      set { SetMsgType(value); }
    }
    public void SetMsgType(int value) {
      hasMsgType = true;
      msgType_ = value;
    }

    public const int paramsFieldNumber = 4;
    /// <summary>
    /// Entries keep insertion order and are written one record each.
    /// </summary>
    private pbc::PopsicleList<string> params_ = new pbc::PopsicleList<string>();
    public scg::IList<string> paramsList {
      get { return pbc::Lists.AsReadOnly(params_); }
    }
    public int paramsCount {
      get { return params_.Count; }
    }
    public string GetParams(int index) {
      return params_[index];
    }
    public void AddParams(string value) {
      params_.Add(value);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasMsgId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MsgId);
      }
      if (HasMsgType) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MsgType);
      }
      {
        // Strings are not packed: dataSize sums each element's length-prefixed size without its
        // tag, and the line after dataSize adds one tag byte per element, since tag 34 fits in one
        // byte; ["ab", "c"] gives (1 + 2) + (1 + 1) = 5, plus 2, for 7.
        int dataSize = 0;
        foreach (string element in paramsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSize(element);
        }
        size += dataSize;
        size += params_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if (HasMsgId) {
        output.WriteInt32(2, MsgId);
      }
      if (HasMsgType) {
        output.WriteInt32(3, MsgType);
      }
      // An empty list writes nothing, matching the zero bytes counted for it in SerializedSize.
      if (params_.Count > 0) {
        foreach (string element in paramsList) {
          // Each element becomes its own tag-34 record, which MergeFrom reads back one at a time.
          output.WriteString(4, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		WGCommonPrompt _mine = (WGCommonPrompt)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  case 8: {
				  _mine.PlayerId = input.ReadInt32();
				  break;
				}
			  case 16: {
				  _mine.MsgId = input.ReadInt32();
				  break;
				}
			  case 24: {
				  _mine.MsgType = input.ReadInt32();
				  break;
				}
			  // Tag 34 is field 4 << 3 with wire type 2; each occurrence appends one string, so
			  // wire order becomes list order and any existing entries are kept.
			  case 34: {
				  _mine.AddParams(input.ReadString());
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// CLActiveGame holds a single optional string at field 1.
  /// </summary>
  [global::System.Serializable]
  public class CLActiveGame : PacketDistributed {
    public CLActiveGame() {}
    public const int activeCodeFieldNumber = 1;
    private bool hasActiveCode;
    private string activeCode_ = "";
    public bool HasActiveCode {
      get { return hasActiveCode; }
    }
    public string ActiveCode {
      get { return activeCode_; }
      set { SetActiveCode(value); }
    }
    public void SetActiveCode(string value) {
      hasActiveCode = true;
      activeCode_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasActiveCode) {
        // An assigned empty string still costs 2 bytes: the tag and a zero length.
        size += pb::CodedOutputStream.ComputeStringSize(1, ActiveCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasActiveCode) {
        output.WriteString(1, ActiveCode);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		CLActiveGame _mine = (CLActiveGame)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  // Tag 10 here means a string at field 1, the same byte Msg_WuKuiInfo uses for a
			  // nested message; the tag only carries the field number and wire type, so its
			  // meaning depends on which class reads it.
			  case 10: {
				  _mine.ActiveCode = input.ReadString();
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// CLBeginGame holds one optional int32 PlayerId at field 1.
  /// </summary>
  [global::System.Serializable]
  public class CLBeginGame : PacketDistributed {
    public CLBeginGame() {}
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

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // PlayerId 0 set explicitly still costs 2 bytes, while an unset PlayerId costs none.
      if (HasPlayerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		CLBeginGame _mine = (CLBeginGame)(object)_base;
		uint tag;
		while ((tag = input.ReadTag()) != 0) {
		  switch (tag) {
			  // Tag 8 is field 1 with wire type 0.
			  case 8: {
				  _mine.PlayerId = input.ReadInt32();
				  break;
				}
			}
		}
		return _mine;
	}
    public override bool IsInitialized() {
      return true;
    }
  }

  /// <summary>
  /// CLCancelWaitLogin has no fields, so it encodes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  public class CLCancelWaitLogin : PacketDistributed {
    public CLCancelWaitLogin() {}
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// With nothing to count, the computed and cached size is 0.
    /// </summary>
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
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
	{
		CLCancelWaitLogin _mine = (CLCancelWaitLogin)(object)_base;
		uint tag;
		// The loop body is empty: tags are read until ReadTag returns 0, and nothing is stored.
		while ((tag = input.ReadTag()) != 0) {
		}
		return _mine;
	}
    /// <summary>
    /// There are no fields to validate, so this returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
}
#endregion Designer generated code
