/*
 * Holds one protobuf packet with seventeen optional fields: fourteen ints and three strings. Every
 * setter raises a matching has-flag. SerializedSize, WriteTo and MergeFrom all act only on flagged
 * fields, and they agree on the same field numbers and tags. Fields 16 and 17 have two-byte tags,
 * while the rest fit in one byte.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbcl = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  [global::System.Serializable]
  public class Msg_TimeLimitActivity : PacketDistributed {
    public Msg_TimeLimitActivity() { }
    
    /// <summary>
    /// Field 1, varint tag 8.
    /// </summary>
    public const int typeFieldNumber = 1;
    private bool hasType;
    /// <summary>
    /// Holds 0 until set, but a 0 is only written once HasType is true.
    /// </summary>
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      // Goes through SetType so the flag is raised even when the value is 0.
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    /// <summary>
    /// Field 2, tag 16. The Tag property is this field's value and is separate from the wire tag
    /// that MergeFrom reads.
    /// </summary>
    public const int tagFieldNumber = 2;
    private bool hasTag;
    private int tag_ = 0;
    public bool HasTag {
      get { return hasTag; }
    }
    public int Tag {
      get { return tag_; }
      set { SetTag(value); }
    }
    public void SetTag(int value) {
      hasTag = true;
      tag_ = value;
    }
    
    /// <summary>
    /// Field 3, tag 24, held as a plain int32; no unit or conversion is applied here.
    /// </summary>
    public const int starttimeFieldNumber = 3;
    private bool hasStarttime;
    private int starttime_ = 0;
    public bool HasStarttime {
      get { return hasStarttime; }
    }
    public int Starttime {
      get { return starttime_; }
      set { SetStarttime(value); }
    }
    public void SetStarttime(int value) {
      hasStarttime = true;
      starttime_ = value;
    }
    
    /// <summary>
    /// Field 4, tag 32. Nothing here checks Endtime against Starttime.
    /// </summary>
    public const int endtimeFieldNumber = 4;
    private bool hasEndtime;
    private int endtime_ = 0;
    public bool HasEndtime {
      get { return hasEndtime; }
    }
    public int Endtime {
      get { return endtime_; }
      set { SetEndtime(value); }
    }
    public void SetEndtime(int value) {
      hasEndtime = true;
      endtime_ = value;
    }
    
    /// <summary>
    /// Field 5, tag 40.
    /// </summary>
    public const int allMaxFieldNumber = 5;
    private bool hasAllMax;
    private int allMax_ = 0;
    public bool HasAllMax {
      get { return hasAllMax; }
    }
    public int AllMax {
      get { return allMax_; }
      set { SetAllMax(value); }
    }
    public void SetAllMax(int value) {
      hasAllMax = true;
      allMax_ = value;
    }
    
    /// <summary>
    /// Field 6, tag 48. No check links PerMax to AllMax.
    /// </summary>
    public const int perMaxFieldNumber = 6;
    private bool hasPerMax;
    private int perMax_ = 0;
    public bool HasPerMax {
      get { return hasPerMax; }
    }
    public int PerMax {
      get { return perMax_; }
      set { SetPerMax(value); }
    }
    public void SetPerMax(int value) {
      hasPerMax = true;
      perMax_ = value;
    }
    
    /// <summary>
    /// Field 7, tag 56.
    /// </summary>
    public const int periodFieldNumber = 7;
    private bool hasPeriod;
    private int period_ = 0;
    public bool HasPeriod {
      get { return hasPeriod; }
    }
    public int Period {
      get { return period_; }
      set { SetPeriod(value); }
    }
    public void SetPeriod(int value) {
      hasPeriod = true;
      period_ = value;
    }
    
    /// <summary>
    /// Field 8, tag 64.
    /// </summary>
    public const int extIntFieldNumber = 8;
    private bool hasExtInt;
    private int extInt_ = 0;
    public bool HasExtInt {
      get { return hasExtInt; }
    }
    public int ExtInt {
      get { return extInt_; }
      set { SetExtInt(value); }
    }
    public void SetExtInt(int value) {
      hasExtInt = true;
      extInt_ = value;
    }
    
    /// <summary>
    /// Field 9 is a string with wire type 2, so its tag is 74 (9 &lt;&lt; 3 | 2).
    /// </summary>
    public const int extStringFieldNumber = 9;
    private bool hasExtString;
    /// <summary>
    /// The empty default is not written until ExtString is assigned.
    /// </summary>
    private string extString_ = "";
    public bool HasExtString {
      get { return hasExtString; }
    }
    public string ExtString {
      get { return extString_; }
      set { SetExtString(value); }
    }
    public void SetExtString(string value) {
      hasExtString = true;
      extString_ = value;
    }
    
    /// <summary>
    /// Field 10, tag 80.
    /// </summary>
    public const int markFieldNumber = 10;
    private bool hasMark;
    private int mark_ = 0;
    public bool HasMark {
      get { return hasMark; }
    }
    public int Mark {
      get { return mark_; }
      set { SetMark(value); }
    }
    public void SetMark(int value) {
      hasMark = true;
      mark_ = value;
    }
    
    /// <summary>
    /// Field 11, tag 88.
    /// </summary>
    public const int prizeFieldNumber = 11;
    private bool hasPrize;
    private int prize_ = 0;
    public bool HasPrize {
      get { return hasPrize; }
    }
    public int Prize {
      get { return prize_; }
      set { SetPrize(value); }
    }
    public void SetPrize(int value) {
      hasPrize = true;
      prize_ = value;
    }
    
    /// <summary>
    /// Field 12, tag 96.
    /// </summary>
    public const int prizetypeFieldNumber = 12;
    private bool hasPrizetype;
    private int prizetype_ = 0;
    public bool HasPrizetype {
      get { return hasPrizetype; }
    }
    public int Prizetype {
      get { return prizetype_; }
      set { SetPrizetype(value); }
    }
    public void SetPrizetype(int value) {
      hasPrizetype = true;
      prizetype_ = value;
    }
    
    /// <summary>
    /// Field 13, tag 104.
    /// </summary>
    public const int serveridFieldNumber = 13;
    private bool hasServerid;
    private int serverid_ = 0;
    public bool HasServerid {
      get { return hasServerid; }
    }
    public int Serverid {
      get { return serverid_; }
      set { SetServerid(value); }
    }
    public void SetServerid(int value) {
      hasServerid = true;
      serverid_ = value;
    }
    
    /// <summary>
    /// Field 14, string, tag 114 (14 &lt;&lt; 3 | 2).
    /// </summary>
    public const int nameFieldNumber = 14;
    private bool hasName;
    private string name_ = "";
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
    /// Field 15, string, tag 122; this is the last tag that fits in one byte.
    /// </summary>
    public const int descFieldNumber = 15;
    private bool hasDesc;
    private string desc_ = "";
    public bool HasDesc {
      get { return hasDesc; }
    }
    public string Desc {
      get { return desc_; }
      set { SetDesc(value); }
    }
    public void SetDesc(string value) {
      hasDesc = true;
      desc_ = value;
    }
    
    /// <summary>
    /// Field 16, tag 128. Because 128 is not below 128, the tag varint takes two bytes.
    /// </summary>
    public const int uisortFieldNumber = 16;
    private bool hasUisort;
    private int uisort_ = 0;
    public bool HasUisort {
      get { return hasUisort; }
    }
    public int Uisort {
      get { return uisort_; }
      set { SetUisort(value); }
    }
    public void SetUisort(int value) {
      hasUisort = true;
      uisort_ = value;
    }
    
    /// <summary>
    /// Field 17, tag 136, also a two-byte tag.
    /// </summary>
    public const int roundFieldNumber = 17;
    private bool hasRound;
    private int round_ = 0;
    public bool HasRound {
      get { return hasRound; }
    }
    public int Round {
      get { return round_; }
      set { SetRound(value); }
    }
    public void SetRound(int value) {
      hasRound = true;
      round_ = value;
    }
    
    /// <summary>
    /// -1 marks a size that has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Sums the bytes of the flagged fields and caches them. No setter resets the cache, so all
    /// fields must be set before the first call for the total to match what WriteTo writes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasType) {
          // Counts the tag byte plus the varint; a negative Type costs 1 + 10 bytes because of
          // sign extension.
          size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasTag) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Tag);
        }
        if (HasStarttime) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Starttime);
        }
        if (HasEndtime) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Endtime);
        }
        if (HasAllMax) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, AllMax);
        }
        if (HasPerMax) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, PerMax);
        }
        if (HasPeriod) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Period);
        }
        if (HasExtInt) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, ExtInt);
        }
        if (HasExtString) {
          // Counts the tag, the length varint and the UTF-8 bytes of ExtString.
          size += pb::CodedOutputStream.ComputeStringSize(9, ExtString);
        }
        if (HasMark) {
          size += pb::CodedOutputStream.ComputeInt32Size(10, Mark);
        }
        if (HasPrize) {
          size += pb::CodedOutputStream.ComputeInt32Size(11, Prize);
        }
        if (HasPrizetype) {
          size += pb::CodedOutputStream.ComputeInt32Size(12, Prizetype);
        }
        if (HasServerid) {
          size += pb::CodedOutputStream.ComputeInt32Size(13, Serverid);
        }
        if (HasName) {
          size += pb::CodedOutputStream.ComputeStringSize(14, Name);
        }
        if (HasDesc) {
          size += pb::CodedOutputStream.ComputeStringSize(15, Desc);
        }
        if (HasUisort) {
          // ComputeInt32Size includes the two-byte tag here, so Uisort 5 costs 2 + 1 = 3 bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(16, Uisort);
        }
        if (HasRound) {
          size += pb::CodedOutputStream.ComputeInt32Size(17, Round);
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    /// <summary>
    /// Writes the flagged fields in field-number order from 1 to 17.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        if (HasType) {
          output.WriteInt32(1, Type);
        }
        if (HasTag) {
          output.WriteInt32(2, Tag);
        }
        if (HasStarttime) {
          output.WriteInt32(3, Starttime);
        }
        if (HasEndtime) {
          output.WriteInt32(4, Endtime);
        }
        if (HasAllMax) {
          output.WriteInt32(5, AllMax);
        }
        if (HasPerMax) {
          output.WriteInt32(6, PerMax);
        }
        if (HasPeriod) {
          output.WriteInt32(7, Period);
        }
        if (HasExtInt) {
          output.WriteInt32(8, ExtInt);
        }
        if (HasExtString) {
          output.WriteString(9, ExtString);
        }
        if (HasMark) {
          output.WriteInt32(10, Mark);
        }
        if (HasPrize) {
          output.WriteInt32(11, Prize);
        }
        if (HasPrizetype) {
          output.WriteInt32(12, Prizetype);
        }
        if (HasServerid) {
          output.WriteInt32(13, Serverid);
        }
        if (HasName) {
          output.WriteString(14, Name);
        }
        if (HasDesc) {
          output.WriteString(15, Desc);
        }
        if (HasUisort) {
          // WriteInt32 emits the two-byte tag 128 before the value.
          output.WriteInt32(16, Uisort);
        }
        if (HasRound) {
          output.WriteInt32(17, Round);
        }
    }

    #region message builder
    /// <summary>
    /// Fills _base with tag/value pairs until ReadTag returns 0, then returns that instance. When a
    /// field repeats, the last value wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        // Throws InvalidCastException when _base is another packet type.
        Msg_TimeLimitActivity message = (Msg_TimeLimitActivity)_base as Msg_TimeLimitActivity;
      while (true) {
        // ReadTag decodes a whole varint, so the two-byte tags for fields 16 and 17 arrive as the
        // single values 128 and 136.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return message;
          }
          default: {
            break;
          }
          case 8: {
            message.Type = input.ReadInt32();
            break;
          }
          case 16: {
            message.Tag = input.ReadInt32();
            break;
          }
          case 24: {
            message.Starttime = input.ReadInt32();
            break;
          }
          case 32: {
            message.Endtime = input.ReadInt32();
            break;
          }
          case 40: {
            message.AllMax = input.ReadInt32();
            break;
          }
          case 48: {
            message.PerMax = input.ReadInt32();
            break;
          }
          case 56: {
            message.Period = input.ReadInt32();
            break;
          }
          case 64: {
            message.ExtInt = input.ReadInt32();
            break;
          }
          // Tag 74 is field 9 with wire type 2; ReadString consumes the length prefix and the
          // bytes.
          case 74: {
            message.ExtString = input.ReadString();
            break;
          }
          case 80: {
            message.Mark = input.ReadInt32();
            break;
          }
          case 88: {
            message.Prize = input.ReadInt32();
            break;
          }
          case 96: {
            message.Prizetype = input.ReadInt32();
            break;
          }
          case 104: {
            message.Serverid = input.ReadInt32();
            break;
          }
          case 114: {
            message.Name = input.ReadString();
            break;
          }
          case 122: {
            message.Desc = input.ReadString();
            break;
          }
          // 128 is field 16 as a varint, sent on the wire as the bytes 0x80 0x01.
          case 128: {
            message.Uisort = input.ReadInt32();
            break;
          }
          // 136 is field 17 as a varint (17 << 3).
          case 136: {
            message.Round = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    /// <summary>
    /// There are no required fields, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
  }
  
}

#pragma warning restore 1591, 0612
