/*
 * Holds one protobuf packet with four repeated integer lists, one of them typed as Enum_Condition,
 * and eleven optional scalar fields: ten ints and one string. Each scalar pairs its value with a
 * has-flag that its setter raises, and only flagged scalars and non-empty lists reach the wire.
 * SerializedSize sums the encoded bytes and caches the total. WriteTo emits the fields in
 * ascending field-number order. MergeFrom reads tags from a CodedInputStream into a
 * caller-supplied instance until it reads the end tag 0.
 */
#pragma warning disable 1591, 0612
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbcl = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  [global::System.Serializable]
  public class Msg_SubActivity : PacketDistributed {
    public Msg_SubActivity() { }
    
    /// <summary>
    /// Field 1 goes on the wire as one tag per entry, 8, which is 1 &lt;&lt; 3 with varint wire
    /// type 0; MergeFrom matches that tag.
    /// </summary>
    public const int conditionTypeFieldNumber = 1;
    /// <summary>
    /// Starts empty and grows only through AddConditionType, which MergeFrom also uses. It keeps
    /// insertion order, and WriteTo emits entries in that order.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Enum_Condition> conditionType_ = new pbc::PopsicleList<global::selnero.message.Enum_Condition>();
    public scg::IList<global::selnero.message.Enum_Condition> conditionTypeList {
      // Returns a read-only wrapper rather than the backing list, so callers cannot add or remove
      // entries through it.
      get { return pbc::Lists.AsReadOnly(conditionType_); }
    }
    public int conditionTypeCount {
      get { return conditionType_.Count; }
    }
    /// <summary>
    /// Valid indexes run from 0 to conditionTypeCount - 1.
    /// </summary>
    public global::selnero.message.Enum_Condition GetConditionType(int index) {
      return conditionType_[index];
    }
    /// <summary>
    /// Appends without checking for duplicates, so a repeated value is written once per occurrence
    /// and counted each time in SerializedSize.
    /// </summary>
    public void AddConditionType(global::selnero.message.Enum_Condition value) {
      conditionType_.Add(value);
    }
    
    /// <summary>
    /// Field 2, read and written with tag 16; like the other lists it keeps duplicates and order.
    /// </summary>
    public const int conditionTargetFieldNumber = 2;
    private pbc::PopsicleList<int> conditionTarget_ = new pbc::PopsicleList<int>();
    public scg::IList<int> conditionTargetList {
      get { return pbc::Lists.AsReadOnly(conditionTarget_); }
    }
    public int conditionTargetCount {
      get { return conditionTarget_.Count; }
    }
    public int GetConditionTarget(int index) {
      return conditionTarget_[index];
    }
    public void AddConditionTarget(int value) {
      conditionTarget_.Add(value);
    }
    
    /// <summary>
    /// Field 3, read and written with tag 24.
    /// </summary>
    public const int rewardIdFieldNumber = 3;
    private pbc::PopsicleList<int> rewardId_ = new pbc::PopsicleList<int>();
    public scg::IList<int> rewardIdList {
      get { return pbc::Lists.AsReadOnly(rewardId_); }
    }
    public int rewardIdCount {
      get { return rewardId_.Count; }
    }
    public int GetRewardId(int index) {
      return rewardId_[index];
    }
    public void AddRewardId(int value) {
      rewardId_.Add(value);
    }
    
    /// <summary>
    /// Field 4, tag 32. Nothing in this class keeps rewardCountCount equal to rewardIdCount; the
    /// two lists are filled independently.
    /// </summary>
    public const int rewardCountFieldNumber = 4;
    private pbc::PopsicleList<int> rewardCount_ = new pbc::PopsicleList<int>();
    public scg::IList<int> rewardCountList {
      get { return pbc::Lists.AsReadOnly(rewardCount_); }
    }
    public int rewardCountCount {
      get { return rewardCount_.Count; }
    }
    public int GetRewardCount(int index) {
      return rewardCount_[index];
    }
    public void AddRewardCount(int value) {
      rewardCount_.Add(value);
    }
    
    /// <summary>
    /// Field 5, tag 40 (5 &lt;&lt; 3). A has-flag sits beside the value because otherwise a value
    /// of 0 and an absent field would look the same.
    /// </summary>
    public const int rewardStateFieldNumber = 5;
    /// <summary>
    /// Raised by SetRewardState and cleared by no member here; it alone decides whether field 5 is
    /// sized and written.
    /// </summary>
    private bool hasRewardState;
    private int rewardState_ = 0;
    public bool HasRewardState {
      get { return hasRewardState; }
    }
    public int RewardState {
      get { return rewardState_; }
      // Routes through SetRewardState so the flag is raised even for 0. For example, RewardState =
      // 0 still makes WriteTo emit tag 40 followed by a 0 byte.
      set { SetRewardState(value); }
    }
    public void SetRewardState(int value) {
      hasRewardState = true;
      rewardState_ = value;
    }
    
    /// <summary>
    /// Field 6, tag 48; same has-flag pattern as RewardState.
    /// </summary>
    public const int sortFieldNumber = 6;
    private bool hasSort;
    private int sort_ = 0;
    public bool HasSort {
      get { return hasSort; }
    }
    public int Sort {
      get { return sort_; }
      set { SetSort(value); }
    }
    public void SetSort(int value) {
      hasSort = true;
      sort_ = value;
    }
    
    /// <summary>
    /// Field 7, tag 56.
    /// </summary>
    public const int clearTypeFieldNumber = 7;
    private bool hasClearType;
    private int clearType_ = 0;
    public bool HasClearType {
      get { return hasClearType; }
    }
    public int ClearType {
      get { return clearType_; }
      set { SetClearType(value); }
    }
    public void SetClearType(int value) {
      hasClearType = true;
      clearType_ = value;
    }
    
    /// <summary>
    /// Field 8, tag 64.
    /// </summary>
    public const int activityTypeFieldNumber = 8;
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
    
    /// <summary>
    /// Field 9, tag 72.
    /// </summary>
    public const int repeatReceiveFieldNumber = 9;
    private bool hasRepeatReceive;
    private int repeatReceive_ = 0;
    public bool HasRepeatReceive {
      get { return hasRepeatReceive; }
    }
    public int RepeatReceive {
      get { return repeatReceive_; }
      set { SetRepeatReceive(value); }
    }
    public void SetRepeatReceive(int value) {
      hasRepeatReceive = true;
      repeatReceive_ = value;
    }
    
    /// <summary>
    /// Field 10, tag 80.
    /// </summary>
    public const int showTipsFieldNumber = 10;
    private bool hasShowTips;
    private int showTips_ = 0;
    public bool HasShowTips {
      get { return hasShowTips; }
    }
    public int ShowTips {
      get { return showTips_; }
      set { SetShowTips(value); }
    }
    public void SetShowTips(int value) {
      hasShowTips = true;
      showTips_ = value;
    }
    
    /// <summary>
    /// Field 11, tag 88.
    /// </summary>
    public const int paymentFieldNumber = 11;
    private bool hasPayment;
    private int payment_ = 0;
    public bool HasPayment {
      get { return hasPayment; }
    }
    public int Payment {
      get { return payment_; }
      set { SetPayment(value); }
    }
    public void SetPayment(int value) {
      hasPayment = true;
      payment_ = value;
    }
    
    /// <summary>
    /// Field 12, tag 96.
    /// </summary>
    public const int myInfoFieldNumber = 12;
    private bool hasMyInfo;
    private int myInfo_ = 0;
    public bool HasMyInfo {
      get { return hasMyInfo; }
    }
    public int MyInfo {
      get { return myInfo_; }
      set { SetMyInfo(value); }
    }
    public void SetMyInfo(int value) {
      hasMyInfo = true;
      myInfo_ = value;
    }
    
    /// <summary>
    /// Field 13 is a string with wire type 2, so its tag is 106 (13 &lt;&lt; 3 | 2) and the value
    /// travels as a length-prefixed UTF-8 run.
    /// </summary>
    public const int describeFieldNumber = 13;
    private bool hasDescribe;
    /// <summary>
    /// The empty default is not written, because HasDescribe stays false until a value is assigned.
    /// </summary>
    private string describe_ = "";
    public bool HasDescribe {
      get { return hasDescribe; }
    }
    public string Describe {
      get { return describe_; }
      set { SetDescribe(value); }
    }
    public void SetDescribe(string value) {
      hasDescribe = true;
      describe_ = value;
    }
    
    /// <summary>
    /// Field 14, tag 112.
    /// </summary>
    public const int extFieldNumber = 14;
    private bool hasExt;
    private int ext_ = 0;
    public bool HasExt {
      get { return hasExt; }
    }
    public int Ext {
      get { return ext_; }
      set { SetExt(value); }
    }
    public void SetExt(int value) {
      hasExt = true;
      ext_ = value;
    }
    
    /// <summary>
    /// Field 15, tag 120; this is the highest field number whose tag still fits in one byte.
    /// </summary>
    public const int kindFieldNumber = 15;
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
    
    /// <summary>
    /// -1 marks a size that has not been computed yet, since any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// After the first call the stored total comes back unchanged. No setter or Add method resets
    /// memoizedSerializedSize, so every field must be set before the first call for the total to
    /// match what WriteTo writes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          // dataSize counts only the varint payloads of the entries; the tag bytes are added after
          // the loop.
          int dataSize = 0;
          foreach (global::selnero.message.Enum_Condition element in conditionTypeList) {
            // Enum values are sized as int32. A negative value costs 10 bytes because int32
            // varints are sign-extended to 64 bits.
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag((int) element);
          }
          size += dataSize;
          // Adds one tag byte per entry, because WriteTo gives each entry its own one-byte tag
          // rather than a packed block.
          size += conditionType_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in conditionTargetList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Example: conditionTarget {1, 300} gives dataSize 1 + 2 = 3, plus 2 tag bytes, for 5 in
          // total.
          size += conditionTarget_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in rewardIdList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += rewardId_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in rewardCountList) {
            dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += rewardCount_.Count;
        }
        // A scalar counts only when its has-flag is set. ComputeInt32Size covers the tag byte plus
        // the varint, so RewardState 300 costs 1 + 2 = 3 bytes.
        if (HasRewardState) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, RewardState);
        }
        if (HasSort) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, Sort);
        }
        if (HasClearType) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, ClearType);
        }
        if (HasActivityType) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, ActivityType);
        }
        if (HasRepeatReceive) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, RepeatReceive);
        }
        if (HasShowTips) {
          size += pb::CodedOutputStream.ComputeInt32Size(10, ShowTips);
        }
        if (HasPayment) {
          size += pb::CodedOutputStream.ComputeInt32Size(11, Payment);
        }
        if (HasMyInfo) {
          size += pb::CodedOutputStream.ComputeInt32Size(12, MyInfo);
        }
        if (HasDescribe) {
          // Sized as tag byte, length varint and UTF-8 bytes: Describe "abc" costs 1 + 1 + 3 = 5.
          size += pb::CodedOutputStream.ComputeStringSize(13, Describe);
        }
        if (HasExt) {
          size += pb::CodedOutputStream.ComputeInt32Size(14, Ext);
        }
        if (HasKind) {
          size += pb::CodedOutputStream.ComputeInt32Size(15, Kind);
        }
        memoizedSerializedSize = size;
        return size;
    }
    
    /// <summary>
    /// Emits lists first, since they hold fields 1 to 4, then the flagged scalars in field-number
    /// order.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
        // An empty list writes nothing. Each element goes out as its own tag and varint.
        if (conditionType_.Count > 0) {
          foreach (global::selnero.message.Enum_Condition element in conditionTypeList) {
            // The enum is written as its underlying int, matching the int cast used in
            // SerializedSize and MergeFrom.
            output.WriteInt32(1, (int) element);
          }
        }
        if (conditionTarget_.Count > 0) {
          foreach (int element in conditionTargetList) {
            output.WriteInt32(2, element);
          }
        }
        if (rewardId_.Count > 0) {
          foreach (int element in rewardIdList) {
            output.WriteInt32(3, element);
          }
        }
        if (rewardCount_.Count > 0) {
          foreach (int element in rewardCountList) {
            output.WriteInt32(4, element);
          }
        }
        // Written only when flagged, so an unset field is left out rather than sent as 0.
        if (HasRewardState) {
          output.WriteInt32(5, RewardState);
        }
        if (HasSort) {
          output.WriteInt32(6, Sort);
        }
        if (HasClearType) {
          output.WriteInt32(7, ClearType);
        }
        if (HasActivityType) {
          output.WriteInt32(8, ActivityType);
        }
        if (HasRepeatReceive) {
          output.WriteInt32(9, RepeatReceive);
        }
        if (HasShowTips) {
          output.WriteInt32(10, ShowTips);
        }
        if (HasPayment) {
          output.WriteInt32(11, Payment);
        }
        if (HasMyInfo) {
          output.WriteInt32(12, MyInfo);
        }
        if (HasDescribe) {
          output.WriteString(13, Describe);
        }
        if (HasExt) {
          output.WriteInt32(14, Ext);
        }
        if (HasKind) {
          output.WriteInt32(15, Kind);
        }
    }

    #region message builder
    /// <summary>
    /// Fills _base with tag/value pairs until ReadTag returns 0, the end of input, then returns
    /// that same instance. Repeated fields append to whatever _base already holds. When a scalar
    /// appears twice, the last value wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        // The direct cast throws InvalidCastException when _base is another packet type. A null
        // _base comes back as null on empty input and otherwise fails at the first matched field.
        Msg_SubActivity message = (Msg_SubActivity)_base as Msg_SubActivity;
      while (true) {
        // Each tag is field number << 3 | wire type; for example 40 is field 5 as a varint.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return message;
          }
          default: {
            break;
          }
          case 8: {
            // Any int32 is cast to Enum_Condition, including numbers with no named member, since
            // C# enums accept them.
            message.AddConditionType((global::selnero.message.Enum_Condition)input.ReadInt32());
            break;
          }
          case 16: {
            message.AddConditionTarget(input.ReadInt32());
            break;
          }
          case 24: {
            message.AddRewardId(input.ReadInt32());
            break;
          }
          case 32: {
            message.AddRewardCount(input.ReadInt32());
            break;
          }
          case 40: {
            // Assigning through the property raises HasRewardState, so a field read here is
            // written again by WriteTo.
            message.RewardState = input.ReadInt32();
            break;
          }
          case 48: {
            message.Sort = input.ReadInt32();
            break;
          }
          case 56: {
            message.ClearType = input.ReadInt32();
            break;
          }
          case 64: {
            message.ActivityType = input.ReadInt32();
            break;
          }
          case 72: {
            message.RepeatReceive = input.ReadInt32();
            break;
          }
          case 80: {
            message.ShowTips = input.ReadInt32();
            break;
          }
          case 88: {
            message.Payment = input.ReadInt32();
            break;
          }
          case 96: {
            message.MyInfo = input.ReadInt32();
            break;
          }
          case 106: {
            // Tag 106 is field 13 with wire type 2; ReadString consumes the length prefix and then
            // that many bytes.
            message.Describe = input.ReadString();
            break;
          }
          case 112: {
            message.Ext = input.ReadInt32();
            break;
          }
          case 120: {
            message.Kind = input.ReadInt32();
            break;
          }
        }
      }
    }
    #endregion
    /// <summary>
    /// There are no required fields to check, so every instance, even an empty one, counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
  }
  
}

#pragma warning restore 1591, 0612
