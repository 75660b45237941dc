/*
 * Holds one ranking entry and converts it to and from the protocol buffer wire format through the
 * PacketDistributed base. Each scalar field pairs a backing value with a presence flag that only
 * its setter raises. SerializedSize, WriteTo and MergeFrom all check those flags, so a field that
 * was never assigned is neither counted nor written. Equipment entries sit in a growable list and
 * go out as one tagged value per element. SerializedSize caches its total in
 * memoizedSerializedSize, and WriteTo calls it before writing.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  [global::System.Serializable]
  public class Msg_RankItemInfo : PacketDistributed {
    /// <summary>
    /// Field 1, a 64-bit varint. The default 0 is only sent after the Playerid setter or
    /// SetPlayerid has marked it present.
    /// </summary>
    private long playerid_ = 0L;
    public const int playeridFieldNumber = 1;
    private bool hasPlayerid;
    public bool HasPlayerid {
      get { return hasPlayerid; }
    }
    public long Playerid {
      get { return playerid_; }
      set { SetPlayerid(value); }
    }
    /// <summary>
    /// Both the property setter and this method raise the flag, so assigning 0 explicitly still
    /// gets the field written. No member here lowers the flag again.
    /// </summary>
    public void SetPlayerid(long value) {
      hasPlayerid = true;
      playerid_ = value;
    }

    /// <summary>
    /// Field 2 is length-delimited. Its encoded size is one tag byte, a varint length prefix and
    /// the UTF-8 bytes of the text.
    /// </summary>
    private string name_ = "";
    public const int nameFieldNumber = 2;
    private bool hasName;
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

    /// <summary>
    /// Under protobuf varint rules a negative rank is legal for this int32 field, but it costs ten
    /// bytes plus the tag.
    /// </summary>
    private int rank_ = 0;
    public const int rankFieldNumber = 3;
    private bool hasRank;
    public bool HasRank {
      get { return hasRank; }
    }
    public int Rank {
      get { return rank_; }
      set { SetRank(value);  }
    }
    public void SetRank(int value) {
      hasRank = true;
      rank_ = value;
    }

    private int lv_ = 0;
    public const int lvFieldNumber = 4;
    private bool hasLv;
    public bool HasLv {
      get { return hasLv; }
    }
    public int Lv {
      get { return lv_; }
      set { SetLv(value);  }
    }
    public void SetLv(int value) {
      hasLv = true;
      lv_ = value;
    }

    private int careerId_ = 0;
    public const int careerIdFieldNumber = 5;
    private bool hasCareerId;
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

    private int sexId_ = 0;
    public const int sexIdFieldNumber = 6;
    private bool hasSexId;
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

    private int combatPower_ = 0;
    public const int combatPowerFieldNumber = 7;
    private bool hasCombatPower;
    public bool HasCombatPower {
      get { return hasCombatPower; }
    }
    public int CombatPower {
      get { return combatPower_; }
      set { SetCombatPower(value);  }
    }
    public void SetCombatPower(int value) {
      hasCombatPower = true;
      combatPower_ = value;
    }

    private int faBaoId_ = 0;
    public const int faBaoIdFieldNumber = 8;
    private bool hasFaBaoId;
    public bool HasFaBaoId {
      get { return hasFaBaoId; }
    }
    public int FaBaoId {
      get { return faBaoId_; }
      set { SetFaBaoId(value); }
    }
    public void SetFaBaoId(int value) {
      hasFaBaoId = true;
      faBaoId_ = value;
    }

    /// <summary>
    /// Repeated field 9 keeps insertion order and allows duplicates. It has no presence flag, and
    /// an empty list contributes nothing to the size or the output.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> equip_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    public const int equipFieldNumber = 9;
    /// <summary>
    /// Callers get a read-only view, so AddEquip is the only way this class offers to grow the
    /// list.
    /// </summary>
    public scg::IList<int> equipList {
      get { return pbc::Lists.AsReadOnly(equip_); }
    }
    public int equipCount {
      get { return equip_.Count; }
    }
    /// <summary>
    /// index must lie between 0 and equipCount - 1.
    /// </summary>
    public int GetEquip(int index) {
      return equip_[index];
    }
    public void AddEquip(int value) {
      equip_.Add(value);
    }

    private int wingId_ = 0;
    public const int wingIdFieldNumber = 10;
    private bool hasWingId;
    public bool HasWingId {
      get { return hasWingId; }
    }
    public int WingId {
      get { return wingId_; }
      set { SetWingId(value); }
    }
    public void SetWingId(int value) {
      hasWingId = true;
      wingId_ = value;
    }

    private int weaponStarLevel_ = 0;
    public const int weaponStarLevelFieldNumber = 11;
    private bool hasWeaponStarLevel;
    public bool HasWeaponStarLevel {
      get { return hasWeaponStarLevel; }
    }
    public int WeaponStarLevel {
      get { return weaponStarLevel_; }
      set { SetWeaponStarLevel(value);  }
    }
    public void SetWeaponStarLevel(int value) {
      hasWeaponStarLevel = true;
      weaponStarLevel_ = value;
    }

    private int vipLevel_ = 0;
    public const int vipLevelFieldNumber = 12;
    private bool hasVipLevel;
    public bool HasVipLevel {
      get { return hasVipLevel; }
    }
    public int VipLevel {
      get { return vipLevel_; }
      set { SetVipLevel(value);  }
    }
    public void SetVipLevel(int value) {
      hasVipLevel = true;
      vipLevel_ = value;
    }

    /// <summary>
    /// -1 means not yet computed. A real size is never negative, so the sentinel cannot clash with
    /// a result.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Example: with only Playerid = 5 set, the size is 1 tag byte (field 1, varint) plus 1 value
      // byte, so 2.
      if (hasPlayerid) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Playerid);
      }
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Name);
      }
      if (hasRank) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Rank);
      }
      if (hasLv) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Lv);
      }
      if (hasCareerId) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, CareerId);
      }
      if (hasSexId) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, SexId);
      }
      if (hasCombatPower) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, CombatPower);
      }
      if (hasFaBaoId) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, FaBaoId);
      }
      {
        // Elements are measured without tags, and one tag byte per element is added after the
        // loop, because field 9 as a varint has tag 72, which fits in one byte. Example: entries 3
        // and 300 give 1 + 2 data bytes plus 2 tag bytes, 5 in all.
        int dataSize = 0;
        foreach (int element in equipList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * equip_.Count;
      }
      if (hasWingId) {
        size += pb::CodedOutputStream.ComputeInt32Size(wingIdFieldNumber, WingId);
      }
      if (hasWeaponStarLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (hasVipLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(vipLevelFieldNumber, VipLevel);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Emits present fields in ascending field-number order under the same conditions
    /// SerializedSize checks. Calling SerializedSize first fills its cache.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (hasPlayerid) {
        output.WriteInt64(1, Playerid);
      }
      if (hasName) {
        output.WriteString(2, Name);
      }
      if (hasRank) {
        output.WriteInt32(3, Rank);
      }
      if (hasLv) {
        output.WriteInt32(4, Lv);
      }
      if (hasCareerId) {
        output.WriteInt32(5, CareerId);
      }
      if (hasSexId) {
        output.WriteInt32(6, SexId);
      }
      if (hasCombatPower) {
        output.WriteInt32(7, CombatPower);
      }
      if (hasFaBaoId) {
        output.WriteInt32(8, FaBaoId);
      }
      // Each element is written as its own tag and value (unpacked), which matches the one tag
      // byte per element counted in SerializedSize.
      if (equip_.Count > 0) {
        foreach (int element in equipList) {
          output.WriteInt32(9, element);
        }
      }
      if (hasWingId) {
        output.WriteInt32(wingIdFieldNumber, WingId);
      }
      if (hasWeaponStarLevel) {
        output.WriteInt32(weaponStarLevelFieldNumber, WeaponStarLevel);
      }
      if (hasVipLevel) {
        output.WriteInt32(vipLevelFieldNumber, VipLevel);
      }
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 and applies each recognised one to _base. _base must be a
    /// Msg_RankItemInfo, or the cast throws InvalidCastException. A repeated scalar tag overwrites
    /// the earlier value, while each equipment tag appends, so merging the same bytes twice doubles
    /// the list.
    /// </summary>
    override public PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base){
      Msg_RankItemInfo result = (Msg_RankItemInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result;
          }
          default: {
            break;
          }
          // A tag is the field number shifted left three bits, ORed with the wire type. So 8 is
          // field 1 as a varint, and 18 is field 2 length-delimited (2 << 3 | 2).
          case 8: {
            result.Playerid = input.ReadInt64();
            break;
          }
          case 18: {
            result.Name = input.ReadString();
            break;
          }
          case 24: {
            result.Rank = input.ReadInt32();
            break;
          }
          case 32: {
            result.Lv = input.ReadInt32();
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
            result.CombatPower = input.ReadInt32();
            break;
          }
          case 64: {
            result.FaBaoId = input.ReadInt32();
            break;
          }
          // 72 is field 9 as a varint. Each occurrence appends one element instead of replacing
          // the list.
          case 72: {
            result.AddEquip(input.ReadInt32());
            break;
          }
          case 80: {
            result.WingId = input.ReadInt32();
            break;
          }
          case 88: {
            result.WeaponStarLevel = input.ReadInt32();
            break;
          }
          case 96: {
            result.VipLevel = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the message always reports itself complete.
    /// </summary>
    override public bool IsInitialized() {
      return true;
    }
  }
}
