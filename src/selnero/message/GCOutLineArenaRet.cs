using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Server reply with the ranking list: a result code, the listed players, and the player's rank,
  /// counts, cooldown and award value. Field number 8 is not used.
  /// </summary>
  [global::System.Serializable]
  public class GCOutLineArenaRet : PacketDistributed {
    #region Field numbers
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public const int playersFieldNumber = 2;
    public const int rankFieldNumber = 3;
    private bool hasRank;
    private int rank_ = 0;
    public const int winCountFieldNumber = 4;
    private bool hasWinCount;
    private int winCount_ = 0;
    public const int curPKCountFieldNumber = 5;
    private bool hasCurPKCount;
    private int curPKCount_ = 0;
    public const int curPKCDFieldNumber = 6;
    private bool hasCurPKCD;
    private int curPKCD_ = 0;
    public const int awardInfoFieldNumber = 7;
    private bool hasAwardInfo;
    private int awardInfo_ = 0;
    /// <summary>
    /// Field 9 encodes as tag 72 (9 × 8 + 0).
    /// </summary>
    public const int donePKCountFieldNumber = 9;
    private bool hasDonePKCount;
    private int donePKCount_ = 0;
    #endregion

    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }

    /// <summary>
    /// Players are held in a list that callers see only through a read-only view. Entries are added
    /// one at a time through AddPlayers.
    /// </summary>
    private pbc::PopsicleList<Msg_RankItemInfo> players_ = new pbc::PopsicleList<Msg_RankItemInfo>();
    /// <summary>
    /// The returned view is read-only. Adding through it fails, so use AddPlayers.
    /// </summary>
    public scg::IList<Msg_RankItemInfo> playersList {
      get { return pbc::Lists.AsReadOnly(players_); }
    }
    public int playersCount {
      get { return players_.Count; }
    }
    /// <summary>
    /// Throws for an index outside 0 to playersCount − 1.
    /// </summary>
    public Msg_RankItemInfo GetPlayers(int index) {
      return players_[index];
    }
    /// <summary>
    /// Entries keep insertion order, which is also their order on the wire. Duplicates are allowed.
    /// </summary>
    public void AddPlayers(Msg_RankItemInfo value) {
      players_.Add(value);
    }

    public bool HasRank {
      get {
        return hasRank;
      }
    }
    public int Rank {
      get { return rank_; }
      set { SetRank(value); }
    }
    public void SetRank(int value) {
      hasRank = true;
      rank_ = value;
    }

    public bool HasWinCount {
      get {
        return hasWinCount;
      }
    }
    public int WinCount {
      get { return winCount_; }
      set { SetWinCount(value); }
    }
    public void SetWinCount(int value) {
      hasWinCount = true;
      winCount_ = value;
    }

    public bool HasCurPKCount {
      get {
        return hasCurPKCount;
      }
    }
    public int CurPKCount {
      get { return curPKCount_; }
      set { SetCurPKCount(value); }
    }
    public void SetCurPKCount(int value) {
      hasCurPKCount = true;
      curPKCount_ = value;
    }

    public bool HasCurPKCD {
      get {
        return hasCurPKCD;
      }
    }
    public int CurPKCD {
      get { return curPKCD_; }
      set { SetCurPKCD(value); }
    }
    public void SetCurPKCD(int value) {
      hasCurPKCD = true;
      curPKCD_ = value;
    }

    public bool HasAwardInfo {
      get {
        return hasAwardInfo;
      }
    }
    public int AwardInfo {
      get { return awardInfo_; }
      set { SetAwardInfo(value); }
    }
    public void SetAwardInfo(int value) {
      hasAwardInfo = true;
      awardInfo_ = value;
    }

    public bool HasDonePKCount {
      get {
        return hasDonePKCount;
      }
    }
    public int DonePKCount {
      get { return donePKCount_; }
      set { SetDonePKCount(value); }
    }
    public void SetDonePKCount(int value) {
      hasDonePKCount = true;
      donePKCount_ = value;
    }

    /// <summary>
    /// The cached size includes every current player entry. Players added after this call are not
    /// reflected in it.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Each player is its own field-2 record with its own tag and length. An empty list adds 0
      // bytes. Three 20-byte entries add 3 × (1 + 1 + 20) = 66.
      foreach (Msg_RankItemInfo element in playersList) {
        int entrySize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(2) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) entrySize) + entrySize;
      }
      if (HasRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Rank);
      }
      if (HasWinCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, WinCount);
      }
      if (HasCurPKCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, CurPKCount);
      }
      if (HasCurPKCD) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CurPKCD);
      }
      if (HasAwardInfo) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, AwardInfo);
      }
      // Field 9 needs only one tag byte, since 9 × 8 = 72 < 128.
      if (HasDonePKCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, DonePKCount);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// The order written must match SerializedSize: result code, players, then the scalar fields by
    /// number.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Each entry's length is taken from its own cached size just before its body is written.
      foreach (Msg_RankItemInfo element in playersList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasRank) {
        output.WriteInt32(3, Rank);
      }
      if (HasWinCount) {
        output.WriteInt32(4, WinCount);
      }
      if (HasCurPKCount) {
        output.WriteInt32(5, CurPKCount);
      }
      if (HasCurPKCD) {
        output.WriteInt32(6, CurPKCD);
      }
      if (HasAwardInfo) {
        output.WriteInt32(7, AwardInfo);
      }
      if (HasDonePKCount) {
        output.WriteInt32(9, DonePKCount);
      }
    }

    /// <summary>
    /// _base must be a GCOutLineArenaRet. Players are appended to any already present in _base
    /// rather than replacing them.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCOutLineArenaRet _object = (GCOutLineArenaRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // Tag 0 marks end of input and is the only exit from the loop.
          case 0: {
            return _object;
          }
          default: {
            break;
          }
          case 8: {
            _object.RetCode = input.ReadInt32();
            break;
          }
          // Every field-2 record appends one entry, so a list of N players arrives as N separate
          // tag-18 records.
          case 18: {
            Msg_RankItemInfo __innerObject = new Msg_RankItemInfo();
            input.ReadMessage(__innerObject);
            _object.AddPlayers(__innerObject);
            break;
          }
          case 24: {
            _object.Rank = input.ReadInt32();
            break;
          }
          case 32: {
            _object.WinCount = input.ReadInt32();
            break;
          }
          case 40: {
            _object.CurPKCount = input.ReadInt32();
            break;
          }
          case 48: {
            _object.CurPKCD = input.ReadInt32();
            break;
          }
          case 56: {
            _object.AwardInfo = input.ReadInt32();
            break;
          }
          // Tag 72 is field 9. No case exists for field 8 (tag 64).
          case 72: {
            _object.DonePKCount = input.ReadInt32();
            break;
          }
        }
      }
    }

    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Every player entry must pass its own check. An empty list is always valid.
    /// </summary>
    public override bool IsInitialized() {
      foreach (Msg_RankItemInfo element in playersList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }

  #endregion

}
