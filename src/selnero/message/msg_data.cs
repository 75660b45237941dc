/*
 * Defines three protocol-buffer packet types, each a PacketDistributed whose scalar fields carry a
 * has-flag set by their setters. SerializedSize and WriteTo use the library's coded streams and
 * emit only fields whose flag is set, in field-number order, so an unset field costs no bytes and
 * a reader falls back to the default. MergeFrom reads tags until tag 0 and assigns each value
 * through the same setters, so decoded fields count as present. The one repeated field, the reward
 * data list in Msg_PlayerRank, is appended to rather than replaced. Each SerializedSize caches its
 * result in a field that starts at -1.
 */
using selnero;
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System.Collections;
using pck = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
namespace selnero.message {
  #region Messages

  /// <summary>
  /// Packet with three optional fields: an int32 player id (1), an int32 level (2) and a string
  /// name (3).
  /// </summary>
  [global::System.Serializable]
  public class Msg_PlayerInfo : PacketDistributed {
    #region Static variables
    /// <summary>
    /// The field-number constants match the numbers hard-coded in SerializedSize, WriteTo and the
    /// tags in MergeFrom, so changing one means changing all of them.
    /// </summary>
    public const int playerIdFieldNumber = 1;
    /// <summary>
    /// Presence flags start false and become true only through a setter; nothing here clears them.
    /// </summary>
    private bool hasPlayerId;
    public const int levelFieldNumber = 2;
    private bool hasLevel;
    public const int nameFieldNumber = 3;
    private bool hasName;
    #endregion

    #region Properties
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    public int PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    /// <summary>
    /// Setting a value, even 0, marks the field present, so it will be written explicitly.
    /// </summary>
    public void SetPlayerId(int value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    public bool HasLevel {
      get { return hasLevel; }
    }
    public int Level {
      get { return level_; }
      set { SetLevel(value); }
    }
    public void SetLevel(int value) {
      hasLevel = true;
      level_ = value;
    }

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
    #endregion
    /// <summary>
    /// These defaults are what getters return while the matching has-flag is false.
    /// </summary>
    private int playerId_ = 0;

    private int level_ = 0;

    private string name_ = "";
    #region Methods

    /// <summary>
    /// -1 means no size has been computed yet; any other value, including 0 for an empty message,
    /// is treated as cached.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // A varint int32 costs one tag byte plus its varint length, so PlayerId = 150 adds 1 + 2 = 3
      // bytes; a negative int32 takes a 10-byte varint.
      size = 0;
      if (HasPlayerId) {
        size += CodedOutputStream.ComputeInt32Size(1, PlayerId);
      }
      if (HasLevel) {
        size += CodedOutputStream.ComputeInt32Size(2, Level);
      }
      if (HasName) {
        // A string costs the tag, a varint length and the UTF-8 bytes, so Name = "abc" adds 1 + 1
        // + 3 = 5 bytes.
        size += CodedOutputStream.ComputeStringSize(3, Name);
      }
      // Later calls return this stored value without reading the fields again.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes fields in ascending field-number order and skips any whose has-flag is false.
    /// </summary>
    public override void WriteTo(pck.CodedOutputStream output) {
      int size = SerializedSize();
      if(HasPlayerId) {
        output.WriteInt32(1, PlayerId);
      }
      if(HasLevel) {
        output.WriteInt32(2, Level);
      }
      if(HasName) {
        output.WriteString(3, Name);
      }
    }

    /// <summary>
    /// Decodes into the instance passed as _base, not into this one, and returns that same
    /// instance; previously set fields stay unless the input overwrites them.
    /// </summary>
    public override PacketDistributed MergeFrom(pck.CodedInputStream input, PacketDistributed _base) {
      // The cast throws InvalidCastException if _base is not a Msg_PlayerInfo.
      Msg_PlayerInfo builder=(Msg_PlayerInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag yields 0 at end of input, which ends the loop.
            case 0: {return builder; }
            // A tag is the field number shifted left three bits OR'd with the wire type: 1 << 3 |
            // 0 (varint) = 8, 2 << 3 | 0 = 16.
            case 8: {
              builder.PlayerId = input.ReadInt32();
              break;
            }
            case 16: {
              builder.Level = input.ReadInt32();
              break;
            }
            // 3 << 3 | 2 (length-delimited) = 26, the string field.
            case 26: {
              builder.Name = input.ReadString();
              break;
            }
          }
      }
    }
    /// <summary>
    /// No field is required, so every instance reports itself initialized.
    /// </summary>
    public override bool IsInitialized() { return true; }

    #endregion

  }

  /// <summary>
  /// Packet with an int64 player id, four int32 counters (rank, win streak, win count, battle
  /// total) and a repeated int32 reward data list (field 6).
  /// </summary>
  [global::System.Serializable]
  public class Msg_PlayerRank : PacketDistributed {
    #region Static variables
    public const int playerIdFieldNumber = 1;
    private bool hasPlayerId;
    public const int rankFieldNumber = 2;
    private bool hasRank;
    public const int winStreakFieldNumber = 3;
    private bool hasWinStreak;
    public const int winCountFieldNumber = 4;
    private bool hasWinCount;
    public const int battleTotalFieldNumber = 5;
    private bool hasBattleTotal;
    /// <summary>
    /// The repeated field has no has-flag; an empty list means nothing is written for it.
    /// </summary>
    public const int rewardDataFieldNumber = 6;
    #endregion

    #region Properties
    public bool HasPlayerId {
      get { return hasPlayerId; }
    }
    /// <summary>
    /// PlayerId is 64-bit here, unlike Msg_PlayerInfo, so its size and write calls use the Int64
    /// variants.
    /// </summary>
    public long PlayerId {
      get { return playerId_; }
      set { SetPlayerId(value); }
    }
    public void SetPlayerId(long value) {
      hasPlayerId = true;
      playerId_ = value;
    }

    public bool HasRank {
      get { return hasRank; }
    }
    public int Rank {
      get { return rank_; }
      set { SetRank(value); }
    }
    public void SetRank(int value) {
      hasRank = true;
      rank_ = value;
    }

    public bool HasWinStreak {
      get { return hasWinStreak; }
    }
    public int WinStreak {
      get { return winStreak_; }
      set { SetWinStreak(value); }
    }
    public void SetWinStreak(int value) {
      hasWinStreak = true;
      winStreak_ = value;
    }

    public bool HasWinCount {
      get { return hasWinCount; }
    }
    public int WinCount {
      get { return winCount_; }
      set { SetWinCount(value); }
    }
    public void SetWinCount(int value) {
      hasWinCount = true;
      winCount_ = value;
    }

    public bool HasBattleTotal {
      get { return hasBattleTotal; }
    }
    public int BattleTotal {
      get { return battleTotal_; }
      set { SetBattleTotal(value); }
    }
    public void SetBattleTotal(int value) {
      hasBattleTotal = true;
      battleTotal_ = value;
    }
    /// <summary>
    /// Returns a read-only view, so callers change the list only through AddRewardData.
    /// </summary>
    public IList<int> rewardDataList {
      get { return pbc::Lists.AsReadOnly(rewardData_); }
    }
    public int rewardDataCount {
      get { return rewardData_.Count; }
    }
    /// <summary>
    /// index must be between 0 and rewardDataCount - 1.
    /// </summary>
    public int GetRewardData(int index) {
      return rewardData_[index];
    }
    public void AddRewardData(int value) {
      rewardData_.Add(value);
    }

    #endregion
    private long playerId_ = 0L;

    private int rank_ = 0;

    private int winStreak_ = 0;

    private int winCount_ = 0;

    private int battleTotal_ = 0;

    private pbc::PopsicleList<int> rewardData_ = new pbc::PopsicleList<int>();
    #region Methods

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasPlayerId) {
        size += CodedOutputStream.ComputeInt64Size(1, PlayerId);
      }
      if (HasRank) {
        size += CodedOutputStream.ComputeInt32Size(2, Rank);
      }
      if (HasWinStreak) {
        size += CodedOutputStream.ComputeInt32Size(3, WinStreak);
      }
      if (HasWinCount) {
        size += CodedOutputStream.ComputeInt32Size(4, WinCount);
      }
      if (HasBattleTotal) {
        size += CodedOutputStream.ComputeInt32Size(5, BattleTotal);
      }
      {
        // Elements are written unpacked, so each one has its own tag: the varint sizes are summed
        // and then one byte per element is added, since tag 48 fits in one byte. For {1, 300} this
        // gives (1 + 2) + 2 = 5 bytes.
        int dataSize = 0;
        foreach (int element in rewardDataList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += rewardData_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pck.CodedOutputStream output) {
      int size = SerializedSize();
      if(HasPlayerId) {
        output.WriteInt64(1, PlayerId);
      }
      if(HasRank) {
        output.WriteInt32(2, Rank);
      }
      if(HasWinStreak) {
        output.WriteInt32(3, WinStreak);
      }
      if(HasWinCount) {
        output.WriteInt32(4, WinCount);
      }
      if(HasBattleTotal) {
        output.WriteInt32(5, BattleTotal);
      }
      // Each element becomes a separate field-6 entry, matching the per-element tag byte counted
      // in SerializedSize.
      if (rewardData_.Count > 0) {
        foreach (int element in rewardDataList) {
          output.WriteInt32(6, element);
        }
      }
    }

    /// <summary>
    /// Same decode loop as Msg_PlayerInfo, with the tags 8 to 40 for fields 1 to 5.
    /// </summary>
    public override PacketDistributed MergeFrom(pck.CodedInputStream input, PacketDistributed _base) {
      Msg_PlayerRank builder=(Msg_PlayerRank)_base;
      while (true) {
        uint tag = input.ReadTag();
          switch (tag) {
            case 0: {return builder; }
            case 8: {
              builder.PlayerId = input.ReadInt64();
              break;
            }
            case 16: {
              builder.Rank = input.ReadInt32();
              break;
            }
            case 24: {
              builder.WinStreak = input.ReadInt32();
              break;
            }
            case 32: {
              builder.WinCount = input.ReadInt32();
              break;
            }
            case 40: {
              builder.BattleTotal = input.ReadInt32();
              break;
            }
            // 6 << 3 | 0 = 48; every occurrence appends, so merging into an instance that already
            // holds rewards extends its list.
            case 48: {                      
              builder.AddRewardData(input.ReadInt32());
              break;
            }
          }
      }
    }
    public override bool IsInitialized() { return true; }

    #endregion

  }

  /// <summary>
  /// Packet with an int64 gang id, several int32 scores and counters, a string name (6) and an
  /// int32 rank flag (8).
  /// </summary>
  [global::System.Serializable]
  public class Msg_PreFightInfo : PacketDistributed {
    #region Static variables
    public const int gangidFieldNumber = 1;
    private bool hasGangid;
    public const int bossScoreFieldNumber = 2;
    private bool hasBossScore;
    public const int activityScoreFieldNumber = 3;
    private bool hasActivityScore;
    public const int sumScoreFieldNumber = 4;
    private bool hasSumScore;
    public const int powerFieldNumber = 5;
    private bool hasPower;
    /// <summary>
    /// Name is field 6 here, not 3 as in Msg_PlayerInfo, so its tag differs between the two
    /// classes.
    /// </summary>
    public const int nameFieldNumber = 6;
    private bool hasName;
    public const int activityValueFieldNumber = 7;
    private bool hasActivityValue;
    public const int isInRankFieldNumber = 8;
    private bool hasIsInRank;
    #endregion

    #region Properties
    public bool HasGangid {
      get { return hasGangid; }
    }
    public long Gangid {
      get { return gangid_; }
      set { SetGangid(value); }
    }
    public void SetGangid(long value) {
      hasGangid = true;
      gangid_ = value;
    }

    public bool HasBossScore {
      get { return hasBossScore; }
    }
    public int BossScore {
      get { return bossScore_; }
      set { SetBossScore(value); }
    }
    public void SetBossScore(int value) {
      hasBossScore = true;
      bossScore_ = value;
    }

    public bool HasActivityScore {
      get { return hasActivityScore; }
    }
    public int ActivityScore {
      get { return activityScore_; }
      set { SetActivityScore(value); }
    }
    public void SetActivityScore(int value) {
      hasActivityScore = true;
      activityScore_ = value;
    }

    public bool HasSumScore {
      get { return hasSumScore; }
    }
    public int SumScore {
      get { return sumScore_; }
      set { SetSumScore(value); }
    }
    public void SetSumScore(int value) {
      hasSumScore = true;
      sumScore_ = value;
    }

    public bool HasPower {
      get { return hasPower; }
    }
    public int Power {
      get { return power_; }
      set { SetPower(value); }
    }
    public void SetPower(int value) {
      hasPower = true;
      power_ = value;
    }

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

    public bool HasActivityValue {
      get { return hasActivityValue; }
    }
    public int ActivityValue {
      get { return activityValue_; }
      set { SetActivityValue(value); }
    }
    public void SetActivityValue(int value) {
      hasActivityValue = true;
      activityValue_ = value;
    }

    public bool HasIsInRank {
      get { return hasIsInRank; }
    }
    /// <summary>
    /// IsInRank is an int32 on the wire, not a bool, so any integer value round-trips unchanged.
    /// </summary>
    public int IsInRank {
      get { return isInRank_; }
      set { SetIsInRank(value); }
    }
    public void SetIsInRank(int value) {
      hasIsInRank = true;
      isInRank_ = value;
    }
    #endregion

    #region Constructors and fields

    private long gangid_ = 0L;

    private int bossScore_ = 0;

    private int activityScore_ = 0;

    private int sumScore_ = 0;

    private int power_ = 0;

    private string name_ = "";

    private int activityValue_ = 0;

    private int isInRank_ = 0;
    #endregion
    #region Methods

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGangid) {
        size += CodedOutputStream.ComputeInt64Size(1, Gangid);
      }
      if (HasBossScore) {
        size += CodedOutputStream.ComputeInt32Size(2, BossScore);
      }
      if (HasActivityScore) {
        size += CodedOutputStream.ComputeInt32Size(3, ActivityScore);
      }
      if (HasSumScore) {
        size += CodedOutputStream.ComputeInt32Size(4, SumScore);
      }
      if (HasPower) {
        size += CodedOutputStream.ComputeInt32Size(5, Power);
      }
      if (HasName) {
        // Same string cost as above: tag byte, varint length, UTF-8 bytes.
        size += CodedOutputStream.ComputeStringSize(6, Name);
      }
      if (HasActivityValue) {
        size += CodedOutputStream.ComputeInt32Size(7, ActivityValue);
      }
      if (HasIsInRank) {
        size += CodedOutputStream.ComputeInt32Size(8, IsInRank);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pck.CodedOutputStream output) {
      int size = SerializedSize();
      if(HasGangid) {
        output.WriteInt64(1, Gangid);
      }
      if(HasBossScore) {
        output.WriteInt32(2, BossScore);
      }
      if(HasActivityScore) {
        output.WriteInt32(3, ActivityScore);
      }
      if(HasSumScore) {
        output.WriteInt32(4, SumScore);
      }
      if(HasPower) {
        output.WriteInt32(5, Power);
      }
      if(HasName) {
        output.WriteString(6, Name);
      }
      if(HasActivityValue) {
        output.WriteInt32(7, ActivityValue);
      }
      if(HasIsInRank) {
        output.WriteInt32(8, IsInRank);
      }
    }

    public override PacketDistributed MergeFrom(pck.CodedInputStream input, PacketDistributed _base) {
      Msg_PreFightInfo builder=(Msg_PreFightInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
          switch (tag) {
            case 0: {return builder; }
            case 8: {
              builder.Gangid = input.ReadInt64();
              break;
            }
            case 16: {
              builder.BossScore = input.ReadInt32();
              break;
            }
            case 24: {
              builder.ActivityScore = input.ReadInt32();
              break;
            }
            case 32: {
              builder.SumScore = input.ReadInt32();
              break;
            }
            case 40: {
              builder.Power = input.ReadInt32();
              break;
            }
            // 6 << 3 | 2 = 50, the length-delimited name; 56 and 64 are fields 7 and 8 as varints.
            case 50: {
              builder.Name = input.ReadString();
              break;
            }
            case 56: {
              builder.ActivityValue = input.ReadInt32();
              break;
            }
            case 64: {
              builder.IsInRank = input.ReadInt32();
              break;
            }
          }
      }
    }
    /// <summary>
    /// As in the other packets, nothing is required, so this always returns true.
    /// </summary>
    public override bool IsInitialized() { return true; }

    #endregion

  }
  #endregion

}
