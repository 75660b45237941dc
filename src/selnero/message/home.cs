/*
 * Defines packet types that encode and decode themselves in the protocol buffers wire format
 * through the PacketDistributed overrides. Scalar fields carry a has-flag that only their setter
 * raises, and repeated fields live in PopsicleLists that callers see read-only. Only present
 * fields are emitted. SerializedSize totals the bytes and caches them in memoizedSerializedSize,
 * and WriteTo calls it before writing fields in ascending field-number order. MergeFrom reads tags
 * into the passed instance until ReadTag returns 0, and IsInitialized checks any nested messages.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess; 
using pb = global::Google.ProtocolBuffers;

namespace selnero.message {
  /// <summary>
  /// Carries two repeated nested-message fields: field 1 of Msg_CardItem and field 2 of
  /// Msg_CardGroupItem. Each element is encoded as its own length-delimited entry.
  /// </summary>
  [global::System.Serializable]
  public class GCSyncCardInfo : PacketDistributed {
    /// <summary>
    /// Field numbers must agree with the literals passed to ComputeTagSize and WriteTag and with
    /// the tag cases in MergeFrom, where each tag is the field number shifted left by three plus
    /// the wire type.
    /// </summary>
    public const int newCardFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1. Callers read it through newCardList, which wraps it read-only, and
    /// add to it only through AddNewCard.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_CardItem> newCard_ = new PopsicleList<global::selnero.message.Msg_CardItem>();
    public const int newGroupsFieldNumber = 2;
    private PopsicleList<global::selnero.message.Msg_CardGroupItem> newGroups_ = new PopsicleList<global::selnero.message.Msg_CardGroupItem>();
    /// <summary>
    /// Holds -1 until SerializedSize first runs, then the cached byte total. No member of this
    /// class sets it back to -1, so the cached value reflects the lists as they stood at that first
    /// call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public IList<global::selnero.message.Msg_CardItem> newCardList {
        // Returns a read-only view over newCard_, so callers can enumerate it but must use
        // AddNewCard to change it.
        get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(newCard_); }
    }
    public int newCardCount {
        get { return newCard_.Count; }
    }
    /// <summary>
    /// Indexes straight into the backing list with no range check of its own, so valid indexes run
    /// from 0 to newCardCount - 1.
    /// </summary>
    public global::selnero.message.Msg_CardItem GetNewCard(int index) {
        return newCard_[index];
    }
    public void AddNewCard(global::selnero.message.Msg_CardItem value) {
        newCard_.Add(value);
    }
    public IList<global::selnero.message.Msg_CardGroupItem> newGroupsList {
        get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(newGroups_); }
    }
    public int newGroupsCount {
        get { return newGroups_.Count; }
    }
    public global::selnero.message.Msg_CardGroupItem GetNewGroups(int index) {
        return newGroups_[index];
    }
    public void AddNewGroups(global::selnero.message.Msg_CardGroupItem value) {
        newGroups_.Add(value);
    }
    /// <summary>
    /// Each element costs a tag, a varint length prefix and its own bytes. A 5-byte card item under
    /// field 1 adds 1 + 1 + 5 = 7. A 200-byte one adds 1 + 2 + 200 = 203, because lengths of 128 or
    /// more need two varint bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        // Any value other than -1 means the total was already computed, and it is returned as is.
        if (size != -1) return size;
        
        size = 0;
        foreach (global::selnero.message.Msg_CardItem element in newCardList) {
          int messageSize = element.SerializedSize();
          size += CodedOutputStream.ComputeTagSize(1)+CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
        }
        foreach (global::selnero.message.Msg_CardGroupItem element in newGroupsList) {
          int messageSize = element.SerializedSize();
          size += CodedOutputStream.ComputeTagSize(2)+CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
        }
        memoizedSerializedSize = size;
        return size;
    }

    /// <summary>
    /// Writes every card entry before every group entry, each as tag, length prefix, then the
    /// nested body. The prefix comes from the element's own SerializedSize, so it must match what
    /// that element's WriteTo emits.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      // The result is not used here, but the call fills memoizedSerializedSize before any bytes
      // are written.
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_CardItem element in newCardList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      foreach (global::selnero.message.Msg_CardGroupItem element in newGroupsList) {
        output.WriteTag(2, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
    }
    /// <summary>
    /// Fills _base rather than this instance, and the cast throws InvalidCastException if _base is
    /// another packet type. The loop returns only when ReadTag yields 0, which marks the end of the
    /// input.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCSyncCardInfo _this = (GCSyncCardInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 10 is field 1 with wire type 2, (1 << 3) | 2. Each occurrence decodes one new
          // element and appends it, so entries accumulate in arrival order and add to any already
          // in _base.
          case 10: {
            global::selnero.message.Msg_CardItem subBuilder = new global::selnero.message.Msg_CardItem ();
            input.ReadMessage(subBuilder);
            _this.AddNewCard(subBuilder);
            break;
          }
          // Tag 18 is field 2 with wire type 2, (2 << 3) | 2. It is decoded into a fresh group
          // item and appended.
          case 18: {
            global::selnero.message.Msg_CardGroupItem subBuilder = new global::selnero.message.Msg_CardGroupItem ();
            input.ReadMessage(subBuilder);
            _this.AddNewGroups(subBuilder);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Returns false at the first nested element that reports false. Empty lists pass.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_CardItem element in newCardList) {
        if (!element.IsInitialized()) return false;
      }
      foreach (global::selnero.message.Msg_CardGroupItem element in newGroupsList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    
  }
  
  /// <summary>
  /// Holds two optional int32 fields, field 1 and field 2. Each is tracked by a has-flag, so an
  /// explicit 0 can be told apart from an absent field.
  /// </summary>
  [global::System.Serializable]
  public class GCSyncGuideStepRet : PacketDistributed {
    public const int guideIdFieldNumber = 1;
    private bool hasGuideId;
    public const int stepIndexFieldNumber = 2;
    private bool hasStepIndex;
    public bool HasGuideId {
      get { return hasGuideId; }
    }
    public int GuideId {
      get { return guideId_; }
      set { SetGuideId(value); }
    }
    /// <summary>
    /// Marks the field present even when value is 0, so a zero is still written. Field 1 holding 0
    /// costs 2 bytes: the tag plus one varint byte.
    /// </summary>
    public void SetGuideId(int value) {
      hasGuideId = true;
      guideId_ = value;
    }
    public bool HasStepIndex {
      get { return hasStepIndex; }
    }
    public int StepIndex {
      get { return stepIndex_; }
      set { SetStepIndex(value); }
    }
    public void SetStepIndex(int value) {
      hasStepIndex = true;
      stepIndex_ = value;
    }
    /// <summary>
    /// Sums only present fields. GuideId 300 with StepIndex 2 gives (1 + 2) + (1 + 1) = 5 bytes,
    /// and with neither set the total is 0.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasGuideId) {
          size += CodedOutputStream.ComputeInt32Size(1, GuideId);
        }
        if (HasStepIndex) {
          size += CodedOutputStream.ComputeInt32Size(2, StepIndex);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGuideId) {
        output.WriteInt32(1, GuideId);
      }
      if (HasStepIndex) {
        output.WriteInt32(2, StepIndex);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCSyncGuideStepRet _this = (GCSyncGuideStepRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 8 is field 1 as a varint. Assigning through the property also raises hasGuideId,
          // and a repeated tag overwrites the earlier value.
          case 8: {
            _this.GuideId = input.ReadInt32();
            break;
          }
          // Tag 16 is field 2 as a varint, with the same overwrite behaviour.
          case 16: {
            _this.StepIndex = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    /// <summary>
    /// Value GuideId returns while HasGuideId is false.
    /// </summary>
    private int guideId_ = 0;
    private int stepIndex_ = 0;
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds six optional int32 fields numbered 1 to 6, all encoded as varints and emitted only when
  /// their has-flag is set.
  /// </summary>
  [global::System.Serializable]
  public class GCUpdateWeddingState : PacketDistributed {
    public const int curentStepFieldNumber = 1;
    private bool hasCurentStep;
    public const int stepChangedFieldNumber = 2;
    private bool hasStepChanged;
    public const int timeLeftFieldNumber = 3;
    private bool hasTimeLeft;
    public const int param1FieldNumber = 4;
    private bool hasParam1;
    public const int param2FieldNumber = 5;
    private bool hasParam2;
    public const int param3FieldNumber = 6;
    private bool hasParam3;
    public bool HasCurentStep {
      get { return hasCurentStep; }
    }
    public int CurentStep {
      get { return curentStep_; }
      set { SetCurentStep(value); }
    }
    /// <summary>
    /// The Set methods are the only places these has-flags become true, and no member of this class
    /// sets one back to false.
    /// </summary>
    public void SetCurentStep(int value) {
      hasCurentStep = true;
      curentStep_ = value;
    }
    public bool HasStepChanged {
      get { return hasStepChanged; }
    }
    public int StepChanged {
      get { return stepChanged_; }
      set { SetStepChanged(value); }
    }
    public void SetStepChanged(int value) {
      hasStepChanged = true;
      stepChanged_ = value;
    }
    public bool HasTimeLeft {
      get { return hasTimeLeft; }
    }
    public int TimeLeft {
      get { return timeLeft_; }
      set { SetTimeLeft(value); }
    }
    public void SetTimeLeft(int value) {
      hasTimeLeft = true;
      timeLeft_ = value;
    }
    public bool HasParam1 {
      get { return hasParam1; }
    }
    public int Param1 {
      get { return param1_; }
      set { SetParam1(value); }
    }
    public void SetParam1(int value) {
      hasParam1 = true;
      param1_ = value;
    }
    public bool HasParam2 {
      get { return hasParam2; }
    }
    public int Param2 {
      get { return param2_; }
      set { SetParam2(value); }
    }
    public void SetParam2(int value) {
      hasParam2 = true;
      param2_ = value;
    }
    public bool HasParam3 {
      get { return hasParam3; }
    }
    public int Param3 {
      get { return param3_; }
      set { SetParam3(value); }
    }
    public void SetParam3(int value) {
      hasParam3 = true;
      param3_ = value;
    }
    /// <summary>
    /// Each present field adds ComputeInt32Size for its number. All six numbers are below 16, so
    /// each tag is one byte. A value from 0 to 127 therefore costs 2 bytes, while a negative value
    /// costs 11, because int32 negatives are sign-extended to ten varint bytes.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasCurentStep) {
          size += CodedOutputStream.ComputeInt32Size(1, CurentStep);
        }
        if (HasStepChanged) {
          size += CodedOutputStream.ComputeInt32Size(2, StepChanged);
        }
        if (HasTimeLeft) {
          size += CodedOutputStream.ComputeInt32Size(3, TimeLeft);
        }
        if (HasParam1) {
          size += CodedOutputStream.ComputeInt32Size(4, Param1);
        }
        if (HasParam2) {
          size += CodedOutputStream.ComputeInt32Size(5, Param2);
        }
        if (HasParam3) {
          size += CodedOutputStream.ComputeInt32Size(6, Param3);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes fields in ascending number order, the same order SerializedSize counts them.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCurentStep) {
        output.WriteInt32(1, CurentStep);
      }
      if (HasStepChanged) {
        output.WriteInt32(2, StepChanged);
      }
      if (HasTimeLeft) {
        output.WriteInt32(3, TimeLeft);
      }
      if (HasParam1) {
        output.WriteInt32(4, Param1);
      }
      if (HasParam2) {
        output.WriteInt32(5, Param2);
      }
      if (HasParam3) {
        output.WriteInt32(6, Param3);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCUpdateWeddingState _this = (GCUpdateWeddingState)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tags 8, 16, 24, 32, 40 and 48 are fields 1 to 6 shifted left by three with wire type 0
          // (varint).
          case 8: {
            _this.CurentStep = input.ReadInt32();
            break;
          }
          case 16: {
            _this.StepChanged = input.ReadInt32();
            break;
          }
          case 24: {
            _this.TimeLeft = input.ReadInt32();
            break;
          }
          case 32: {
            _this.Param1 = input.ReadInt32();
            break;
          }
          case 40: {
            _this.Param2 = input.ReadInt32();
            break;
          }
          case 48: {
            _this.Param3 = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    private int curentStep_ = 0;
    private int stepChanged_ = 0;
    private int timeLeft_ = 0;
    private int param1_ = 0;
    private int param2_ = 0;
    private int param3_ = 0;
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds an optional int32 result code as field 1, plus a repeated int32 field 2 written
  /// unpacked, with one tag per value.
  /// </summary>
  [global::System.Serializable]
  public class GCVipLevelRewardRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int rewardStatusFieldNumber = 2;
    /// <summary>
    /// Backing store for field 2. Values keep the order they were added or decoded in.
    /// </summary>
    private PopsicleList<int> rewardStatus_ = new PopsicleList<int>();
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public IList<int> rewardStatusList {
        get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(rewardStatus_); }
    }
    public int rewardStatusCount {
        get { return rewardStatus_.Count; }
    }
    public int GetRewardStatus(int index) {
        return rewardStatus_[index];
    }
    public void AddRewardStatus(int value) {
        rewardStatus_.Add(value);
    }
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        {
          // Field 2 is not packed, so the values' varint sizes are summed and then one tag byte
          // per element is added. For the values 1 and 300 that is 1 + 2 data bytes plus 2 tag
          // bytes, 5 in total. An empty list adds 0.
          int dataSize = 0;
          foreach (int element in rewardStatusList) {
            dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // The constant 1 is the byte size of the field 2 tag, 16, which fits in one varint byte.
          size += 1 * rewardStatus_.Count;
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      // Gives each value its own tag 16, matching the per-element tag byte counted in
      // SerializedSize. An empty list writes nothing.
      if (rewardStatus_.Count > 0) {
        foreach (int element in rewardStatusList) {
          output.WriteInt32(2, element);
        }
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCVipLevelRewardRet _this = (GCVipLevelRewardRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          case 8: {
        	_this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
        	// Each tag 16 appends one value, so decoding the output of WriteTo rebuilds the list
        	// in order. Merging into an instance that already holds values appends after them.
        	_this.AddRewardStatus(input.ReadInt32());
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    private int retCode_ = 0;
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds a repeated Msg_DamageInfo field 1 followed by an optional int32 field 2.
  /// </summary>
  [global::System.Serializable]
  public class GCWBDamageList : PacketDistributed {
    public const int damgelistFieldNumber = 1;
    private PopsicleList<global::selnero.message.Msg_DamageInfo> damgelist_ = new PopsicleList<global::selnero.message.Msg_DamageInfo>();
    public const int myInfoFieldNumber = 2;
    private bool hasMyInfo;
    public IList<global::selnero.message.Msg_DamageInfo> damgelistList {
        get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(damgelist_); }
    }
    public int damgelistCount {
        get { return damgelist_.Count; }
    }
    public global::selnero.message.Msg_DamageInfo GetDamgelist(int index) {
        return damgelist_[index];
    }
    public void AddDamgelist(global::selnero.message.Msg_DamageInfo value) {
        damgelist_.Add(value);
    }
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
    /// Adds tag, length prefix and body for each damage entry, then ComputeInt32Size for field 2
    /// when it is present. Two 3-byte entries plus MyInfo 5 give 5 + 5 + 2 = 12.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::selnero.message.Msg_DamageInfo element in damgelistList) {
          int messageSize = element.SerializedSize();
          size += CodedOutputStream.ComputeTagSize(1)+CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
        }
        if (HasMyInfo) {
          size += CodedOutputStream.ComputeInt32Size(2, MyInfo);
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes all list entries before field 2, the same order SerializedSize counts them.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      foreach (global::selnero.message.Msg_DamageInfo element in damgelistList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasMyInfo) {
        output.WriteInt32(2, MyInfo);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCWBDamageList _this = (GCWBDamageList)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tag 10 is field 1 as a length-delimited nested message, decoded into a new entry and
          // appended.
          case 10: {
            global::selnero.message.Msg_DamageInfo subBuilder = new global::selnero.message.Msg_DamageInfo ();
            input.ReadMessage(subBuilder);
            _this.AddDamgelist(subBuilder);
            break;
          }
          // Tag 16 is field 2 as a varint. Assigning through the property raises hasMyInfo.
          case 16: {
            _this.MyInfo = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Checks only the nested entries, since the scalar field carries no requirement here.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_DamageInfo element in damgelistList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    
    private int myInfo_ = 0;
    private int memoizedSerializedSize = -1;
  }
  
  /// <summary>
  /// Wraps a single nested Msg_WeddingInvationData as field 1.
  /// </summary>
  [global::System.Serializable]
  public class GCWeddingBaseInfo : PacketDistributed {
    public const int baseInfoFieldNumber = 1;
    private bool hasBaseInfo;
    /// <summary>
    /// Starts as a fresh instance, so BaseInfo is non-null from construction until the setter is
    /// given null.
    /// </summary>
    private global::selnero.message.Msg_WeddingInvationData baseInfo_ = new global::selnero.message.Msg_WeddingInvationData();
    private int memoizedSerializedSize = -1;
    public bool HasBaseInfo {
      get { return hasBaseInfo; }
    }
    public global::selnero.message.Msg_WeddingInvationData BaseInfo {
      get { return baseInfo_; }
      set { SetBaseInfo(value); }
    }
    public void SetBaseInfo(global::selnero.message.Msg_WeddingInvationData value) {
      hasBaseInfo = true;
      baseInfo_ = value;
    }
    /// <summary>
    /// Counts field 1 with no has-flag check, unlike the other fields in this file. The default
    /// instance's bytes, tag and length prefix are included even while HasBaseInfo is false.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int messageSize = BaseInfo.SerializedSize();
          size += CodedOutputStream.ComputeTagSize(1) + CodedOutputStream.ComputeRawVarint32Size((uint)messageSize) + messageSize;
        }
        memoizedSerializedSize = size;
        return size;
    }
    /// <summary>
    /// Writes field 1 unconditionally, mirroring SerializedSize, with the nested size as the length
    /// prefix.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint) BaseInfo.SerializedSize());
      BaseInfo.WriteTo(output);
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCWeddingBaseInfo _this = (GCWeddingBaseInfo)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Each tag 10 decodes into a new instance and replaces BaseInfo. If the field appears
          // more than once, the last occurrence wins and earlier ones are not merged into it.
          case 10: {
            global::selnero.message.Msg_WeddingInvationData subBuilder = new global::selnero.message.Msg_WeddingInvationData ();
            input.ReadMessage(subBuilder);
            _this.BaseInfo = subBuilder;
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Skips the default instance when no value was set. Only an assigned BaseInfo has to report
    /// initialized.
    /// </summary>
    public override bool IsInitialized() {
      if (HasBaseInfo) {
        if (!BaseInfo.IsInitialized()) return false;
      }
      return true;
    }
    
  }

  /// <summary>
  /// Holds six optional varint fields: int32 fields 1, 2, 4, 5 and 6, and an int64 field 3.
  /// </summary>
  [global::System.Serializable]
  public class GCWeddingCoupleActionRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public const int actionTypeFieldNumber = 2;
    private bool hasActionType;
    public const int playerGuidFieldNumber = 3;
    private bool hasPlayerGuid;
    public const int param1FieldNumber = 4;
    private bool hasParam1;
    public const int param2FieldNumber = 5;
    private bool hasParam2;
    public const int param3FieldNumber = 6;
    private bool hasParam3;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    public int RetCode {
      get { return retCode_; }
      set { SetRetCode(value); }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    public bool HasActionType {
      get { return hasActionType; }
    }
    public int ActionType {
      get { return actionType_; }
      set { SetActionType(value); }
    }
    public void SetActionType(int value) {
      hasActionType = true;
      actionType_ = value;
    }
    public bool HasPlayerGuid {
      get { return hasPlayerGuid; }
    }
    public long PlayerGuid {
      get { return playerGuid_; }
      set { SetPlayerGuid(value); }
    }
    /// <summary>
    /// Field 3 is 64-bit, so it is sized with ComputeInt64Size, written with WriteInt64 and read
    /// with ReadInt64.
    /// </summary>
    public void SetPlayerGuid(long value) {
      hasPlayerGuid = true;
      playerGuid_ = value;
    }
    public bool HasParam1 {
      get { return hasParam1; }
    }
    public int Param1 {
      get { return param1_; }
      set { SetParam1(value); }
    }
    public void SetParam1(int value) {
      hasParam1 = true;
      param1_ = value;
    }
    public bool HasParam2 {
      get { return hasParam2; }
    }
    public int Param2 {
      get { return param2_; }
      set { SetParam2(value); }
    }
    public void SetParam2(int value) {
      hasParam2 = true;
      param2_ = value;
    }
    public bool HasParam3 {
      get { return hasParam3; }
    }
    public int Param3 {
      get { return param3_; }
      set { SetParam3(value); }
    }
    public void SetParam3(int value) {
      hasParam3 = true;
      param3_ = value;
    }
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasRetCode) {
          size += CodedOutputStream.ComputeInt32Size(1, RetCode);
        }
        if (HasActionType) {
          size += CodedOutputStream.ComputeInt32Size(2, ActionType);
        }
        // PlayerGuid 1 costs 1 tag byte + 1 varint byte = 2 bytes. A negative value costs 11: the
        // tag plus ten varint bytes.
        if (HasPlayerGuid) {
          size += CodedOutputStream.ComputeInt64Size(3, PlayerGuid);
        }
        if (HasParam1) {
          size += CodedOutputStream.ComputeInt32Size(4, Param1);
        }
        if (HasParam2) {
          size += CodedOutputStream.ComputeInt32Size(5, Param2);
        }
        if (HasParam3) {
          size += CodedOutputStream.ComputeInt32Size(6, Param3);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasActionType) {
        output.WriteInt32(2, ActionType);
      }
      if (HasPlayerGuid) {
        output.WriteInt64(3, PlayerGuid);
      }
      if (HasParam1) {
        output.WriteInt32(4, Param1);
      }
      if (HasParam2) {
        output.WriteInt32(5, Param2);
      }
      if (HasParam3) {
        output.WriteInt32(6, Param3);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCWeddingCoupleActionRet _this = (GCWeddingCoupleActionRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          case 8: {
            _this.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _this.ActionType = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 as a varint, decoded as int64 to match WriteInt64.
          case 24: {
            _this.PlayerGuid = input.ReadInt64();
            break;
          }
          case 32: {
            _this.Param1 = input.ReadInt32();
            break;
          }
          case 40: {
            _this.Param2 = input.ReadInt32();
            break;
          }
          case 48: {
            _this.Param3 = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    private int retCode_ = 0;
    private int actionType_ = 0;
    /// <summary>
    /// Value PlayerGuid returns while HasPlayerGuid is false.
    /// </summary>
    private long playerGuid_ = 0L;
    private int param1_ = 0;
    private int param2_ = 0;
    private int param3_ = 0;
    private int memoizedSerializedSize = -1;
  }

  /// <summary>
  /// Holds three optional int32 fields numbered 1 to 3, encoded as varints and written only when
  /// set.
  /// </summary>
  [global::System.Serializable]
  public class GCWeddingDongFangVoteResult : PacketDistributed {
    public const int passFieldNumber = 1;
    private bool hasPass;
    public const int totalCountFieldNumber = 2;
    private bool hasTotalCount;
    public const int agreeCountFieldNumber = 3;
    private bool hasAgreeCount;
    public bool HasPass {
      get { return hasPass; }
    }
    public int Pass {
      get { return pass_; }
      set { SetPass(value); }
    }
    public void SetPass(int value) {
      hasPass = true;
      pass_ = value;
    }
    public bool HasTotalCount {
      get { return hasTotalCount; }
    }
    public int TotalCount {
      get { return totalCount_; }
      set { SetTotalCount(value); }
    }
    public void SetTotalCount(int value) {
      hasTotalCount = true;
      totalCount_ = value;
    }
    public bool HasAgreeCount {
      get { return hasAgreeCount; }
    }
    public int AgreeCount {
      get { return agreeCount_; }
      set { SetAgreeCount(value); }
    }
    public void SetAgreeCount(int value) {
      hasAgreeCount = true;
      agreeCount_ = value;
    }
    /// <summary>
    /// Pass 1, TotalCount 10 and AgreeCount 7 each cost 2 bytes, 6 in total. Unset fields add
    /// nothing, and no relation between the counts is checked.
    /// </summary>
    public override int SerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasPass) {
          size += CodedOutputStream.ComputeInt32Size(1, Pass);
        }
        if (HasTotalCount) {
          size += CodedOutputStream.ComputeInt32Size(2, TotalCount);
        }
        if (HasAgreeCount) {
          size += CodedOutputStream.ComputeInt32Size(3, AgreeCount);
        }
        memoizedSerializedSize = size;
        return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasPass) {
        output.WriteInt32(1, Pass);
      }
      if (HasTotalCount) {
        output.WriteInt32(2, TotalCount);
      }
      if (HasAgreeCount) {
        output.WriteInt32(3, AgreeCount);
      }
    }
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCWeddingDongFangVoteResult _this = (GCWeddingDongFangVoteResult)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
              break;
          }
          // Tags 8, 16 and 24 are fields 1, 2 and 3 with the varint wire type.
          case 8: {
            _this.Pass = input.ReadInt32();
            break;
          }
          case 16: {
            _this.TotalCount = input.ReadInt32();
            break;
          }
          case 24: {
            _this.AgreeCount = input.ReadInt32();
            break;
          }
        }
      }
    }
    public override bool IsInitialized() {
      return true;
    }
    private int pass_ = 0;
    private int totalCount_ = 0;
    private int agreeCount_ = 0;
    private int memoizedSerializedSize = -1;
}

/// <summary>
/// Has no fields, so its encoding is empty. SerializedSize always yields 0 and WriteTo emits no
/// bytes.
/// </summary>
[global::System.Serializable]
public class GCWeddingFinished : PacketDistributed {
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
            int size = memoizedSerializedSize;
            if (size != -1) return size;

            size = 0;
            memoizedSerializedSize = size;
            return size;
    }
    /// <summary>
    /// Computes and caches the zero size, then writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
        int size = SerializedSize();
    }
    /// <summary>
    /// Reads tags until ReadTag returns 0. No tag changes any state, so the returned instance is
    /// _base exactly as passed in.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
        GCWeddingFinished _this = (GCWeddingFinished)_base;
        while (true) {
            uint tag = input.ReadTag();
            switch (tag) {
                case 0: {
                        return _this;
                    }
                default: {
                        break;
                    }
                        
            }
        }
    }
    public override bool IsInitialized() {
        return true;
    }
    
}
}
