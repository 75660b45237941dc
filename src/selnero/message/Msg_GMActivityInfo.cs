/*
 * Holds one activity's description (a type, start and end values, three strings and two further
 * ints) as optional protocol buffer fields, each with a presence flag that its setter sets.
 * SerializedSize sums the bytes of the present fields and caches the total. WriteTo emits those
 * fields in field-number order, 1 through 8. MergeFrom reads tags until the stream returns 0 and
 * routes each one to the matching setter. The class has no repeated or nested fields.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {   
  [global::System.Serializable]
  public class Msg_GMActivityInfo: PacketDistributed {
    
    #region Field Numbers
    public const int typeFieldNumber = 1;
    /// <summary>
    /// Set only through SetType, either directly or via the Type property. An unset field is
    /// neither counted nor written, and reading it gives Type = 0 with HasType false.
    /// </summary>
    private bool hasType;
    private int type_ = 0;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
      set { SetType(value); }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    public const int startTimeFieldNumber = 2;
    private bool hasStartTime;
    /// <summary>
    /// StartTime and EndTime are plain int64 values, and the code imposes no order between them and
    /// no unit on them.
    /// </summary>
    private long startTime_ = 0L;
    public bool HasStartTime {
      get { return hasStartTime; }
    }
    public long StartTime {
      get { return startTime_; }
      set { SetStartTime(value); }
    }
    public void SetStartTime(long value) {
      hasStartTime = true;
      startTime_ = value;
    }
    
    public const int endTimeFieldNumber = 3;
    private bool hasEndTime;
    private long endTime_ = 0L;
    public bool HasEndTime {
      get { return hasEndTime; }
    }
    public long EndTime {
      get { return endTime_; }
      set { SetEndTime(value); }
    }
    public void SetEndTime(long value) {
      hasEndTime = true;
      endTime_ = value;
    }
    
    public const int actNameFieldNumber = 4;
    private bool hasActName;
    /// <summary>
    /// String fields default to "" and are written as a tag, a varint length and the UTF-8 bytes.
    /// </summary>
    private string actName_ = "";
    public bool HasActName {
      get { return hasActName; }
    }
    public string ActName {
      get { return actName_; }
      set { SetActName(value); }
    }
    public void SetActName(string value) {
      hasActName = true;
      actName_ = value;
    }
    
    public const int tagNameFieldNumber = 5;
    private bool hasTagName;
    private string tagName_ = "";
    public bool HasTagName {
      get { return hasTagName; }
    }
    public string TagName {
      get { return tagName_; }
      set { SetTagName(value); }
    }
    public void SetTagName(string value) {
      hasTagName = true;
      tagName_ = value;
    }
    
    public const int actDescriptionFieldNumber = 6;
    private bool hasActDescription;
    private string actDescription_ = "";
    public bool HasActDescription {
      get { return hasActDescription; }
    }
    public string ActDescription {
      get { return actDescription_; }
      set { SetActDescription(value); }
    }
    public void SetActDescription(string value) {
      hasActDescription = true;
      actDescription_ = value;
    }
    
    public const int timesFieldNumber = 7;
    private bool hasTimes;
    private int times_ = 0;
    public bool HasTimes {
      get { return hasTimes; }
    }
    public int Times {
      get { return times_; }
      set { SetTimes(value); }
    }
    public void SetTimes(int value) {
      hasTimes = true;
      times_ = value;
    }
    
    public const int kindFieldNumber = 8;
    private bool hasKind;
    private int kind_ = 0;
    public bool HasKind {
      get { return hasKind; }
    }
    public int Kind {
      get { return kind_; }
      set { SetKind(value); }
    }
    public void SetKind(int value) {
      hasKind = true;
      kind_ = value;
    }
    
    #endregion
    
    /// <summary>
    /// -1 marks the size as not yet computed. After the first SerializedSize call, the stored total
    /// is returned unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Example: with only Type = 3 and ActName "ab" set, the total is 2 (tag 8, one byte for 3)
        // plus 4 (tag 34, length 2, two bytes), 6 in all. A negative Type costs 11 bytes, because
        // int32 varints are sign-extended to 10 bytes.
        size = 0;
        if (HasType) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, Type);
        }
        if (HasStartTime) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, StartTime);
        }
        if (HasEndTime) {
          size += pb::CodedOutputStream.ComputeInt64Size(3, EndTime);
        }
        if (HasActName) {
          size += pb::CodedOutputStream.ComputeStringSize(4, ActName);
        }
        if (HasTagName) {
          size += pb::CodedOutputStream.ComputeStringSize(5, TagName);
        }
        if (HasActDescription) {
          size += pb::CodedOutputStream.ComputeStringSize(6, ActDescription);
        }
        if (HasTimes) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Times);
        }
        if (HasKind) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, Kind);
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the cached size before writing. The writes below follow the same order and the same
      // conditions as SerializedSize.
      int size = SerializedSize();
      if (HasType) {
        output.WriteInt32(1, Type);
      }
      if (HasStartTime) {
        output.WriteInt64(2, StartTime);
      }
      if (HasEndTime) {
        output.WriteInt64(3, EndTime);
      }
      if (HasActName) {
        output.WriteString(4, ActName);
      }
      if (HasTagName) {
        output.WriteString(5, TagName);
      }
      if (HasActDescription) {
        output.WriteString(6, ActDescription);
      }
      if (HasTimes) {
        output.WriteInt32(7, Times);
      }
      if (HasKind) {
        output.WriteInt32(8, Kind);
      }    
    }

    /// <summary>
    /// Decodes into _base, which must be a Msg_GMActivityInfo or the cast throws. A field that
    /// appears twice keeps its last value.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_GMActivityInfo base_ =(Msg_GMActivityInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case    0: {            
            return base_;
          }
		  // Tags are (field << 3) | wire type. 8, 16, 24, 56 and 64 are varints for fields 1, 2,
		  // 3, 7 and 8, while 34, 42 and 50 are length-delimited strings for fields 4 to 6.
		  case 8: {
          base_.Type = input.ReadInt32();
          break;
        }
        case 16: {
          base_.StartTime = input.ReadInt64();
          break;
        }
        case 24: {
          base_.EndTime = input.ReadInt64();
          break;
        }
        case 34: {
          base_.ActName = input.ReadString();
          break;
        }
        case 42: {
          base_.TagName = input.ReadString();
          break;
        }
        case 50: {
          base_.ActDescription = input.ReadString();
          break;
        }
        case 56: {
          base_.Times = input.ReadInt32();
          break;
        }
        case 64: {
          base_.Kind = input.ReadInt32();
          break;
        }
        }
      }
    }
    
    /// <summary>
    /// No field is checked and there are no sub-messages, so this returns true whatever the fields
    /// hold.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }

}
