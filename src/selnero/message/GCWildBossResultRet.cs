/*
 * Encodes a result record made of four optional int32 fields, one optional string, and a repeated
 * list of nested Msg_DamageInfo entries placed between fields 4 and 6. The scalars and the string
 * are written only when their has flag is set. Each list element is always written as its own
 * length-prefixed field 5. SerializedSize and WriteTo follow field-number order, while MergeFrom
 * accepts fields in any order, overwrites scalars and appends list entries.
 */
using pbc = global::Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using trs = global::System.Text;

namespace selnero.message {

  [global::System.Serializable()]
  public class GCWildBossResultRet : PacketDistributed {

    public const int resultFieldNumber = 1;
    private bool hasResult;
    private int result_ = 0;
    public const int killerNameFieldNumber = 2;
    private bool hasKillerName;
    /// <summary>
    /// Starts empty and unflagged, so it is not written until KillerName is set. Setting it to an
    /// empty string still writes the tag and a zero length, two bytes.
    /// </summary>
    private string killerName_ = "";
    public const int damageFieldNumber = 3;
    private bool hasDamage;
    private int damage_ = 0;
    public const int rankFieldNumber = 4;
    private bool hasRank;
    private int rank_ = 0;
    public const int playerListFieldNumber = 5;
    /// <summary>
    /// The repeated field has no has flag; its presence is its element count.
    /// </summary>
    private pbc::PopsicleList<Msg_DamageInfo> playerList_ = new pbc::PopsicleList<Msg_DamageInfo>();
    public const int bossIdFieldNumber = 6;
    private bool hasBossId;
    private int bossId_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }
    public int Result {
      get { return result_; }
      set { SetResult(value); }
    }
    public void SetResult(int value) {
      hasResult = true;
      result_ = value;
    }

    public bool HasKillerName {
      get { return hasKillerName; }
    }
    public string KillerName {
      get { return killerName_; }
      set { SetKillerName(value); }
    }
    public void SetKillerName(string value) {
      hasKillerName = true;
      killerName_ = value;
    }

    public bool HasDamage {
      get { return hasDamage; }
    }
    public int Damage {
      get { return damage_; }
      set { SetDamage(value); }
    }
    public void SetDamage(int value) {
      hasDamage = true;
      damage_ = value;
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

    public scg::IList<Msg_DamageInfo> playerListList {
      get { return pbc::Lists.AsReadOnly(playerList_); }
    }
    public int playerListCount {
      get { return playerList_.Count; }
    }
    public Msg_DamageInfo GetPlayerList(int index) {
      return playerList_[index];
    }
    public void AddPlayerList(Msg_DamageInfo value) {
      playerList_.Add(value);
    }

    public bool HasBossId {
      get { return hasBossId; }
    }
    public int BossId {
      get { return bossId_; }
      set { SetBossId(value); }
    }
    public void SetBossId(int value) {
      hasBossId = true;
      bossId_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
	  int _size = memoizedSerializedSize;
	  if (_size != -1) return _size;

	  _size = 0;
      if (HasResult) {
        _size += pb::CodedOutputStream.ComputeInt32Size(1, Result);
      }
      if (HasKillerName) {
        // A string costs its tag, a length varint, then its UTF-8 bytes. For example, "abc" gives
        // 1 + 1 + 3 = 5 bytes.
        _size += pb::CodedOutputStream.ComputeStringSize(2, KillerName);
      }
      if (HasDamage) {
        _size += pb::CodedOutputStream.ComputeInt32Size(3, Damage);
      }
      if (HasRank) {
        _size += pb::CodedOutputStream.ComputeInt32Size(4, Rank);
      }
      // Each entry is counted with its own tag and length prefix. It sits between Rank and BossId
      // so the total follows the same order WriteTo uses.
      foreach (Msg_DamageInfo element in playerListList) {
        int _subSize_playerList = element.SerializedSize();
        _size += pb::CodedOutputStream.ComputeTagSize(5) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) _subSize_playerList) + _subSize_playerList;
      }
      if (HasBossId) {
        _size += pb::CodedOutputStream.ComputeInt32Size(6, BossId);
      }
      memoizedSerializedSize = _size;
      return _size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasResult) {
        output.WriteInt32(1, Result);
      }
      if (HasKillerName) {
        output.WriteString(2, KillerName);
      }
      if (HasDamage) {
        output.WriteInt32(3, Damage);
      }
      if (HasRank) {
        output.WriteInt32(4, Rank);
      }
      // Emitted in list order, each as tag 5 with the length-delimited type, then its length, then
      // its bytes.
      foreach (Msg_DamageInfo element in playerListList) {
        output.WriteTag(5, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasBossId) {
        output.WriteInt32(6, BossId);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)
    {
      GCWildBossResultRet result = (GCWildBossResultRet) _base;

      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          case 8: {
            result.Result = input.ReadInt32();
            break;
          }
          case 18: {
            // Tag 18 is field 2, length-delimited, and is read as a string.
            result.KillerName = input.ReadString();
            break;
          }
          case 24: {
            result.Damage = input.ReadInt32();
            break;
          }
          case 32: {
            result.Rank = input.ReadInt32();
            break;
          }
          // Tag 42 is field 5, length-delimited. Each occurrence appends a new entry, so entries
          // accumulate rather than replace one another.
          case 42: {
            Msg_DamageInfo subBuilder = new Msg_DamageInfo();
            input.ReadMessage(subBuilder);
            result.AddPlayerList(subBuilder);
            break;
          }
          // Tag 48 is field 6 as a varint. A repeated occurrence overwrites the earlier value.
          case 48: {
            result.BossId = input.ReadInt32();
            break;
          }
        }
      }
    }

    public override bool IsInitialized() {
      // The string and scalar fields cannot make the message incomplete; only a list entry that
      // fails its own check does.
      foreach (Msg_DamageInfo element in playerListList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
  }
}
