/*
 * Holds twelve optional fields and converts them to and from the protobuf wire format: a 64-bit
 * Guid, Name, Value, Level, CampId, CareerId, SexId, a 64-bit GangId, GangName, VipLv, CombatPower
 * and ExtInt. Every field follows the same pattern: a private value with a default, a field-number
 * constant, and a presence flag raised only by its setter. SerializedSize and WriteTo visit the
 * flagged fields in field-number order. MergeFrom fills an existing instance from a stream until
 * it reads tag 0.
 */
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
[System.Serializable]
public class Msg_StandData : PacketDistributed {


    /// <summary>
    /// Guid returns the default 0 when the field was never set; HasGuid tells that case apart from
    /// an explicit 0.
    /// </summary>
    private long guid_ = 0L;
    public const int guidFieldNumber = 1;
    private bool hasGuid;
    public bool HasGuid
    {
        get { return hasGuid; }
    }
    public long Guid
    {
        get { return guid_; }
        set { SetGuid(value); }
    }
    /// <summary>
    /// The flag is raised even for 0, so an explicitly set Guid of 0 is still encoded.
    /// </summary>
    public void SetGuid(long value) {
        hasGuid = true;
        guid_ = value;
    }

    /// <summary>
    /// Follows the same pattern as Guid: Name reports the empty default, but the field stays out of
    /// the encoding until SetName or the Name setter runs.
    /// </summary>
    private string name_ = "";
    public const int nameFieldNumber = 2;
    private bool hasName;
    public bool HasName
    {
        get { return hasName; }
    }
    public string Name
    {
        get { return name_; }
        set { SetName(value); }
    }
    public void SetName(string value) {
        hasName = true;
        name_ = value;
    }

    private int value_ = 0;
    public const int valueFieldNumber = 3;
    private bool hasValue;
    public bool HasValue
    {
        get { return hasValue; }
    }
    public int Value
    {
        get { return value_; }
        set { SetValue(value); }
    }
    public void SetValue(int value) {
        hasValue = true;
        value_ = value;
    }

    private int level_ = 0;
    public const int levelFieldNumber = 4;
    private bool hasLevel;
    public bool HasLevel
    {
        get { return hasLevel; }
    }
    public int Level
    {
        get { return level_; }
        set { SetLevel(value); }
    }
    public void SetLevel(int value) {
        hasLevel = true;
        level_ = value;
    }

    private int campId_ = 0;
    public const int campIdFieldNumber = 5;
    private bool hasCampId;
    public bool HasCampId
    {
        get { return hasCampId; }
    }
    public int CampId
    {
        get { return campId_; }
        set { SetCampId(value); }
    }
    public void SetCampId(int value) {
        hasCampId = true;
        campId_ = value;
    }

    private int careerId_ = 0;
    public const int careerIdFieldNumber = 6;
    private bool hasCareerId;
    public bool HasCareerId
    {
        get { return hasCareerId; }
    }
    public int CareerId
    {
        get { return careerId_; }
        set { SetCareerId(value); }
    }
    public void SetCareerId(int value) {
        hasCareerId = true;
        careerId_ = value;
    }

    private int sexId_ = 0;
    public const int sexIdFieldNumber = 7;
    private bool hasSexId;
    public bool HasSexId
    {
        get { return hasSexId; }
    }
    public int SexId
    {
        get { return sexId_; }
        set { SetSexId(value); }
    }
    public void SetSexId(int value) {
        hasSexId = true;
        sexId_ = value;
    }

    /// <summary>
    /// GangId is 64-bit like Guid, so it uses the Int64 size, write and read calls instead of the
    /// Int32 ones.
    /// </summary>
    private long gangId_ = 0L;
    public const int gangIdFieldNumber = 8;
    private bool hasGangId;
    public bool HasGangId
    {
        get { return hasGangId; }
    }
    public long GangId
    {
        get { return gangId_; }
        set { SetGangId(value); }
    }
    public void SetGangId(long value) {
        hasGangId = true;
        gangId_ = value;
    }

    private string gangName_ = "";
    public const int gangNameFieldNumber = 9;
    private bool hasGangName;
    public bool HasGangName
    {
        get { return hasGangName; }
    }
    public string GangName
    {
        get { return gangName_; }
        set { SetGangName(value); }
    }
    public void SetGangName(string value) {
        hasGangName = true;
        gangName_ = value;
    }

    private int vipLv_ = 0;
    public const int vipLvFieldNumber = 10;
    private bool hasVipLv;
    public bool HasVipLv
    {
        get { return hasVipLv; }
    }
    public int VipLv
    {
        get { return vipLv_; }
        set { SetVipLv(value); }
    }
    public void SetVipLv(int value) {
        hasVipLv = true;
        vipLv_ = value;
    }

    private int combatPower_ = 0;
    public const int combatPowerFieldNumber = 11;
    private bool hasCombatPower;
    public bool HasCombatPower
    {
        get { return hasCombatPower; }
    }
    public int CombatPower
    {
        get { return combatPower_; }
        set { SetCombatPower(value); }
    }
    public void SetCombatPower(int value) {
        hasCombatPower = true;
        combatPower_ = value;
    }

    private int extInt_ = 0;
    public const int extIntFieldNumber = 12;
    private bool hasExtInt;
    public bool HasExtInt
    {
        get { return hasExtInt; }
    }
    public int ExtInt
    {
        get { return extInt_; }
        set { SetExtInt(value); }
    }
    public void SetExtInt(int value) {
        hasExtInt = true;
        extInt_ = value;
    }

    /// <summary>
    /// -1 means the size has not been computed; after the first SerializedSize call the stored sum
    /// is returned as is.
    /// </summary>
    int memoizedSerializedSize = -1;
    public override int SerializedSize()
    {
            int size = memoizedSerializedSize;
            if (size != -1)
                return size;

            size = 0;
            if (HasGuid) {
                // Int64 values are varints: a Guid of 300 takes 2 bytes plus 1 tag byte, 3 in all,
                // while a negative one takes 10 bytes plus the tag.
                size += pb::CodedOutputStream.ComputeInt64Size(1, Guid);
            }
            if (HasName) {
                // Strings cost the tag byte, a varint length and the UTF-8 bytes; a Name of "abc"
                // adds 1 + 1 + 3 = 5.
                size += pb::CodedOutputStream.ComputeStringSize(2, Name);
            }
            if (HasValue) {
                size += pb::CodedOutputStream.ComputeInt32Size(3, Value);
            }
            if (HasLevel) {
                size += pb::CodedOutputStream.ComputeInt32Size(4, Level);
            }
            if (HasCampId) {
                size += pb::CodedOutputStream.ComputeInt32Size(5, CampId);
            }
            if (HasCareerId) {
                size += pb::CodedOutputStream.ComputeInt32Size(6, CareerId);
            }
            if (HasSexId) {
                size += pb::CodedOutputStream.ComputeInt32Size(7, SexId);
            }
            if (HasGangId) {
                size += pb::CodedOutputStream.ComputeInt64Size(8, GangId);
            }
            if (HasGangName) {
                size += pb::CodedOutputStream.ComputeStringSize(9, GangName);
            }
            if (HasVipLv) {
                // Sized through the constant 10 rather than a literal; MergeFrom expects tag 80,
                // which is (10 << 3) | 0, so both must change together if the number changes.
                size += pb::CodedOutputStream.ComputeInt32Size
                        (vipLvFieldNumber, VipLv);
            }
            if (HasCombatPower) {
                size += pb::CodedOutputStream.ComputeInt32Size
                        (combatPowerFieldNumber, CombatPower);
            }
            if (HasExtInt) {
                size += pb::CodedOutputStream.ComputeInt32Size
                        (extIntFieldNumber, ExtInt);
            }
            memoizedSerializedSize = size;
            return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGuid) {
            output.WriteInt64(1, Guid);
      }
      if (HasName) {
            output.WriteString(2, Name);
      }
      if (HasValue) {
            output.WriteInt32(3, Value);
      }
      if (HasLevel) {
            output.WriteInt32(4, Level);
      }
      if (HasCampId) {
            output.WriteInt32(5, CampId);
      }
      if (HasCareerId) {
            output.WriteInt32(6, CareerId);
      }
      if (HasSexId) {
            output.WriteInt32(7, SexId);
      }
      if (HasGangId) {
            output.WriteInt64(8, GangId);
      }
      if (HasGangName) {
            output.WriteString(9, GangName);
      }
      if (HasVipLv) {
            // Field numbers written here must match those used for sizing, or the cached size and
            // the bytes actually emitted will disagree.
            output.WriteInt32(vipLvFieldNumber, VipLv);
      }
      if (HasCombatPower) {
            output.WriteInt32(combatPowerFieldNumber, CombatPower);
      }
      if (HasExtInt) {
            output.WriteInt32(extIntFieldNumber, ExtInt);
      }
    }

    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        // The cast requires a Msg_StandData. Fields the stream omits keep the values already in
        // that object, and a field that appears twice ends with its last value.
        Msg_StandData _package = (Msg_StandData)_base;
        while (true) {
            // Each tag is (field number << 3) | wire type: 8 is field 1 as a varint, 18 is field 2
            // length-delimited, and 74 is field 9 length-delimited.
            uint tag = input.ReadTag();
            switch (tag) {
                // A zero tag means end of input and is the loop's only return.
                case 0: {      return _package; }
                default: {    break; }
                case 8: {
                    _package.Guid = input.ReadInt64(); break; 
                }
                case 18: {
                    _package.Name = input.ReadString(); break; 
                }
                case 24: {
                    _package.Value = input.ReadInt32(); break; 
                }
                case 32: {
                    _package.Level = input.ReadInt32(); break; 
                }
                case 40: {
                    _package.CampId = input.ReadInt32(); break; 
                }
                case 48: {
                    _package.CareerId = input.ReadInt32(); break; 
                }
                case 56: {
                    _package.SexId = input.ReadInt32(); break; 
                }
                case 64: {
                    _package.GangId = input.ReadInt64(); break; 
                }
                case 74: {
                    _package.GangName = input.ReadString(); break; 
                }
                // Tags 80, 88 and 96 are fields 10, 11 and 12 as varints, the same numbers held by
                // vipLvFieldNumber, combatPowerFieldNumber and extIntFieldNumber.
                case 80: {
                    _package.VipLv = input.ReadInt32(); break; 
                }
                case 88: {
                    _package.CombatPower = input.ReadInt32(); break; 
                }
                case 96: {
                    _package.ExtInt = input.ReadInt32(); break; 
                }
            }
        }
    }
   
    /// <summary>
    /// Nothing is required and no nested message is held, so there is nothing to check.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
}
}
