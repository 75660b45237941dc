/*
 * Holds one row of ten optional fields, two strings and eight 32-bit integers, and converts it to
 * and from the protocol buffer wire format through the PacketDistributed overrides. Setters mark
 * fields present. SerializedSize totals and caches the encoded length of present fields, and
 * WriteTo emits them in field order 1 to 10. MergeFrom loops over incoming tags until ReadTag
 * returns 0, assigning each value through its setter so decoded fields are also marked present.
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
  public class Msg_GangFightSumRank : PacketDistributed {
    #region Fields
    public const int nameFieldNumber = 1;
    private bool hasName;
    /// <summary>
    /// String fields begin empty and unflagged; only a setter call puts them in the output.
    /// </summary>
    private string name_ = "";

    public const int gangNameFieldNumber = 2;
    private bool hasGangName;
    private string gangName_ = "";

    public const int jobFieldNumber = 3;
    private bool hasJob;
    private int job_ = 0;

    public const int powerFieldNumber = 4;
    private bool hasPower;
    private int power_ = 0;

    public const int killPointFieldNumber = 5;
    private bool hasKillPoint;
    private int killPoint_ = 0;

    public const int reliveFieldNumber = 6;
    private bool hasRelive;
    private int relive_ = 0;

    public const int collectionFieldNumber = 7;
    private bool hasCollection;
    private int collection_ = 0;

    public const int occupationFieldNumber = 8;
    private bool hasOccupation;
    private int occupation_ = 0;

    public const int playerIdFieldNumber = 9;
    private bool hasPlayerId;
    private int playerId_ = 0;

    /// <summary>
    /// Field 10 encodes to tag 80 (10 × 8 + 0), still below 128, so its tag takes one byte like the
    /// others.
    /// </summary>
    public const int vipLevelFieldNumber = 10;
    private bool hasVipLevel;
    private int vipLevel_ = 0;

    /// <summary>
    /// -1 until the first size computation, then the cached total.
    /// </summary>
    private int memoizedSerializedSize = -1;
    #endregion

    #region Properties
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

    public bool HasGangName {
      get { return hasGangName; }
    }
    public string GangName {
      get { return gangName_; }
      set { SetGangName(value); }
    }
    public void SetGangName(string value) {
      hasGangName = true;
      gangName_ = value;
    }

    public bool HasJob {
      get { return hasJob; }
    }
    public int Job {
      get { return job_; }
      set { SetJob(value); }
    }
    public void SetJob(int value) {
      hasJob = true;
      job_ = value;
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

    public bool HasKillPoint {
      get { return hasKillPoint; }
    }
    public int KillPoint {
      get { return killPoint_; }
      set { SetKillPoint(value); }
    }
    public void SetKillPoint(int value) {
      hasKillPoint = true;
      killPoint_ = value;
    }

    public bool HasRelive {
      get { return hasRelive; }
    }
    public int Relive {
      get { return relive_; }
      set { SetRelive(value); }
    }
    public void SetRelive(int value) {
      hasRelive = true;
      relive_ = value;
    }

    public bool HasCollection {
      get { return hasCollection; }
    }
    public int Collection {
      get { return collection_; }
      set { SetCollection(value); }
    }
    public void SetCollection(int value) {
      hasCollection = true;
      collection_ = value;
    }

    public bool HasOccupation {
      get { return hasOccupation; }
    }
    public int Occupation {
      get { return occupation_; }
      set { SetOccupation(value); }
    }
    public void SetOccupation(int value) {
      hasOccupation = true;
      occupation_ = value;
    }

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
    #endregion

    #region General Methods
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Once stored, the size is returned without recounting.
        if (size != -1) return size;
        
        size = 0;
        if (HasName) {
          // Counts a tag byte, a varint length and the UTF-8 bytes: a 4-byte ASCII name costs 1 +
          // 1 + 4 = 6.
          size += pb::CodedOutputStream.ComputeStringSize(1, Name);
        }
        if (HasGangName) {
          size += pb::CodedOutputStream.ComputeStringSize(2, GangName);
        }
        if (HasJob) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Job);
        }
        if (HasPower) {
          // Varint length grows with magnitude. A Power of 100 takes 1 byte, 100000 takes 3, and
          // any negative value takes 10, each plus one tag byte.
          size += pb::CodedOutputStream.ComputeInt32Size(4, Power);
        }
        if (HasKillPoint) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, KillPoint);
        }
        if (HasRelive) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Relive);
        }
        if (HasCollection) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Collection);
        }
        if (HasOccupation) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, Occupation);
        }
        if (HasPlayerId) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, PlayerId);
        }
        if (HasVipLevel) {
          // vipLevelFieldNumber is 10, the same field number the decoder expects under tag 80.
          size += pb::CodedOutputStream.ComputeInt32Size(Msg_GangFightSumRank.vipLevelFieldNumber, VipLevel);
        }

        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Emission order and conditions match SerializedSize field by field.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasName) {
        output.WriteString(1, Name);
      }
      if (HasGangName) {
        output.WriteString(2, GangName);
      }
      if (HasJob) {
        output.WriteInt32(3, Job);
      }
      if (HasPower) {
        output.WriteInt32(4, Power);
      }
      if (HasKillPoint) {
        output.WriteInt32(5, KillPoint);
      }
      if (HasRelive) {
        output.WriteInt32(6, Relive);
      }
      if (HasCollection) {
        output.WriteInt32(7, Collection);
      }
      if (HasOccupation) {
        output.WriteInt32(8, Occupation);
      }
      if (HasPlayerId) {
        output.WriteInt32(9, PlayerId);
      }
      if (HasVipLevel) {
        output.WriteInt32(Msg_GangFightSumRank.vipLevelFieldNumber, VipLevel);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base)  {
      // Decodes into _base; passing a different message type throws InvalidCastException.
      Msg_GangFightSumRank _this = (Msg_GangFightSumRank)_base;
      while (true) {
        // Tags 10 and 18 are fields 1 and 2 as length-delimited strings (wire type 2). Tags 24 to
        // 80, in steps of 8, are varint fields 3 to 10.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 10: {
            _this.Name = input.ReadString();
            break;
          }
          case 18: {
            _this.GangName = input.ReadString();
            break;
          }
          case 24: {
            _this.Job = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Power = input.ReadInt32();
            break;
          }
          case 40: {
            _this.KillPoint = input.ReadInt32();
            break;
          }
          case 48: {
            _this.Relive = input.ReadInt32();
            break;
          }
          case 56: {
            _this.Collection = input.ReadInt32();
            break;
          }
          case 64: {
            _this.Occupation = input.ReadInt32();
            break;
          }
          case 72: {
            _this.PlayerId = input.ReadInt32();
            break;
          }
          case 80: {
            // A later entry for a field replaces the earlier one, so the last VipLevel in the
            // stream is kept.
            _this.VipLevel = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// No required fields, so this always reports complete.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

  #endregion

}
#endregion Designer generated code
