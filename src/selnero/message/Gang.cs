/*
 * Defines gang-related packets as PacketDistributed subclasses and encodes and decodes them in the
 * protobuf wire format through Google.ProtocolBuffers coded streams. Each field has a presence
 * flag, which the field's property or Set method turns on. SerializedSize adds up the encoded
 * bytes of present fields only and caches the total. WriteTo emits the present fields in ascending
 * field-number order. MergeFrom reads tags until a zero tag and sends each known tag to the
 * matching setter on the instance passed in. GCGangFightDetail also nests Msg_GangFightInfo
 * messages as a repeated length-prefixed field, and its IsInitialized depends on them, while the
 * other classes return true.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace selnero.message {
  
  #region Messages
  /// <summary>
  /// Status reply with fifteen optional int32 fields numbered 1 to 15. Every field number is below
  /// 16, so each tag fits in a single byte on the wire.
  /// </summary>
  [global::System.Serializable]
  public class GCGangActivityStatusRet : PacketDistributed {
    /// <summary>
    /// Field number 1. Combined with varint wire type 0, its tag byte is (1 &lt;&lt; 3) | 0 = 8,
    /// which is the value MergeFrom matches.
    /// </summary>
    public const int gangWelfareFieldNumber = 1;
    /// <summary>
    /// Presence flag. Only SetGangWelfare sets it, and nothing here clears it, so the field stays
    /// present once assigned.
    /// </summary>
    private bool hasGangWelfare;
    public bool HasGangWelfare {
      get { return hasGangWelfare; }
    }
    /// <summary>
    /// The getter returns 0 while HasGangWelfare is false. An unset field writes no bytes at all.
    /// </summary>
    private int gangWelfare_ = 0;

    public int GangWelfare {
      get { return gangWelfare_; }
      set {
            SetGangWelfare(value);
        }
      }
    /// <summary>
    /// The flag is set even when value is 0, so an explicit zero is still serialized as two bytes
    /// (tag 8, then 0), unlike an unset field.
    /// </summary>
    public void SetGangWelfare(int value) {
      hasGangWelfare = true;
      gangWelfare_ = value;
    }
    
    /// <summary>
    /// Field 2 is matched in MergeFrom as tag 16 (2 &lt;&lt; 3).
    /// </summary>
    public const int gangDonateTimesFieldNumber = 2;
    private bool hasGangDonateTimes;
    public bool HasGangDonateTimes {
      get { return hasGangDonateTimes; }
    }
    private int gangDonateTimes_ = 0;

    public int GangDonateTimes {
      get { return gangDonateTimes_; }
      set {
            SetGangDonateTimes(value);
        }
      }
    public void SetGangDonateTimes(int value) {
      hasGangDonateTimes = true;
      gangDonateTimes_ = value;
    }
    
    public const int gangCircleStatusFieldNumber = 3;
    private bool hasGangCircleStatus;
    public bool HasGangCircleStatus {
      get { return hasGangCircleStatus; }
    }
    private int gangCircleStatus_ = 0;

    public int GangCircleStatus {
      get { return gangCircleStatus_; }
      set {
            SetGangCircleStatus(value);
        }
      }
    public void SetGangCircleStatus(int value) {
      hasGangCircleStatus = true;
      gangCircleStatus_ = value;
    }
    
    public const int gangTruckStatusFieldNumber = 4;
    private bool hasGangTruckStatus;
    public bool HasGangTruckStatus {
      get { return hasGangTruckStatus; }
    }
    private int gangTruckStatus_ = 0;

    public int GangTruckStatus {
      get { return gangTruckStatus_; }
      set {
            SetGangTruckStatus(value);
        }
      }
    public void SetGangTruckStatus(int value) {
      hasGangTruckStatus = true;
      gangTruckStatus_ = value;
    }
    
    public const int gangTruckStartFieldNumber = 5;
    private bool hasGangTruckStart;
    public bool HasGangTruckStart {
      get { return hasGangTruckStart; }
    }
    private int gangTruckStart_ = 0;

    public int GangTruckStart {
      get { return gangTruckStart_; }
      set {
            SetGangTruckStart(value);
        }
      }
    public void SetGangTruckStart(int value) {
      hasGangTruckStart = true;
      gangTruckStart_ = value;
    }
    
    /// <summary>
    /// Field 6 is matched in MergeFrom as tag 48 (6 &lt;&lt; 3).
    /// </summary>
    public const int gangDefenceStatusFieldNumber = 6;
    private bool hasGangDefenceStatus;
    public bool HasGangDefenceStatus {
      get { return hasGangDefenceStatus; }
    }
    private int gangDefenceStatus_ = 0;

    public int GangDefenceStatus {
      get { return gangDefenceStatus_; }
      set {
            SetGangDefenceStatus(value);
        }
      }
    public void SetGangDefenceStatus(int value) {
      hasGangDefenceStatus = true;
      gangDefenceStatus_ = value;
    }
    
    public const int gangDaZuoStatusFieldNumber = 7;
    private bool hasGangDaZuoStatus;
    public bool HasGangDaZuoStatus {
      get { return hasGangDaZuoStatus; }
    }
    private int gangDaZuoStatus_ = 0;

    public int GangDaZuoStatus {
      get { return gangDaZuoStatus_; }
      set {
            SetGangDaZuoStatus(value);
        }
      }
    public void SetGangDaZuoStatus(int value) {
      hasGangDaZuoStatus = true;
      gangDaZuoStatus_ = value;
    }
    
    public const int gangBeastTimesFieldNumber = 8;
    private bool hasGangBeastTimes;
    public bool HasGangBeastTimes {
      get { return hasGangBeastTimes; }
    }
    private int gangBeastTimes_ = 0;

    public int GangBeastTimes {
      get { return gangBeastTimes_; }
      set {
            SetGangBeastTimes(value);
        }
      }
    public void SetGangBeastTimes(int value) {
      hasGangBeastTimes = true;
      gangBeastTimes_ = value;
    }
    
    public const int gangBeastStatusFieldNumber = 9;
    private bool hasGangBeastStatus;
    public bool HasGangBeastStatus {
      get { return hasGangBeastStatus; }
    }
    private int gangBeastStatus_ = 0;

    public int GangBeastStatus {
      get { return gangBeastStatus_; }
      set {
            SetGangBeastStatus(value);
        }
      }
    public void SetGangBeastStatus(int value) {
      hasGangBeastStatus = true;
      gangBeastStatus_ = value;
    }
    
    public const int gangRobTimesFieldNumber = 10;
    private bool hasGangRobTimes;
    public bool HasGangRobTimes {
      get { return hasGangRobTimes; }
    }
    private int gangRobTimes_ = 0;

    public int GangRobTimes {
      get { return gangRobTimes_; }
      set {
            SetGangRobTimes(value);
        }
      }
    public void SetGangRobTimes(int value) {
      hasGangRobTimes = true;
      gangRobTimes_ = value;
    }
    
    public const int gangTCDBTimesFieldNumber = 11;
    private bool hasGangTCDBTimes;
    public bool HasGangTCDBTimes {
      get { return hasGangTCDBTimes; }
    }
    private int gangTCDBTimes_ = 0;

    public int GangTCDBTimes {
      get { return gangTCDBTimes_; }
      set {
            SetGangTCDBTimes(value);
        }
      }
    public void SetGangTCDBTimes(int value) {
      hasGangTCDBTimes = true;
      gangTCDBTimes_ = value;
    }
    
    public const int gangPHLSTimesFieldNumber = 12;
    private bool hasGangPHLSTimes;
    public bool HasGangPHLSTimes {
      get { return hasGangPHLSTimes; }
    }
    private int gangPHLSTimes_ = 0;

    public int GangPHLSTimes {
      get { return gangPHLSTimes_; }
      set {
            SetGangPHLSTimes(value);
        }
      }
    public void SetGangPHLSTimes(int value) {
      hasGangPHLSTimes = true;
      gangPHLSTimes_ = value;
    }
    
    public const int gangJBSWTimesFieldNumber = 13;
    private bool hasGangJBSWTimes;
    public bool HasGangJBSWTimes {
      get { return hasGangJBSWTimes; }
    }
    private int gangJBSWTimes_ = 0;

    public int GangJBSWTimes {
      get { return gangJBSWTimes_; }
      set {
            SetGangJBSWTimes(value);
        }
      }
    public void SetGangJBSWTimes(int value) {
      hasGangJBSWTimes = true;
      gangJBSWTimes_ = value;
    }
    
    public const int gangHSQJTimesFieldNumber = 14;
    private bool hasGangHSQJTimes;
    public bool HasGangHSQJTimes {
      get { return hasGangHSQJTimes; }
    }
    private int gangHSQJTimes_ = 0;

    public int GangHSQJTimes {
      get { return gangHSQJTimes_; }
      set {
            SetGangHSQJTimes(value);
        }
      }
    public void SetGangHSQJTimes(int value) {
      hasGangHSQJTimes = true;
      gangHSQJTimes_ = value;
    }
    
    /// <summary>
    /// Field 15 gives tag 120, the largest tag in this message and still a single byte.
    /// </summary>
    public const int gangBoxTimesFieldNumber = 15;
    private bool hasGangBoxTimes;
    public bool HasGangBoxTimes {
      get { return hasGangBoxTimes; }
    }
    private int gangBoxTimes_ = 0;

    public int GangBoxTimes {
      get { return gangBoxTimes_; }
      set {
            SetGangBoxTimes(value);
        }
      }
    public void SetGangBoxTimes(int value) {
      hasGangBoxTimes = true;
      gangBoxTimes_ = value;
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed. A real size is never negative, so the marker can't be
    /// mistaken for a cached value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached total if one exists. Otherwise it sums, for each present field, one tag
    /// byte plus the varint bytes of the value. GangWelfare = 5 costs 1 + 1 = 2 bytes and 300 costs
    /// 1 + 2 = 3. A negative int32 is sign-extended to ten varint bytes, costing 11. With all
    /// fifteen fields present the total lies between 30 and 165.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasGangWelfare) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, GangWelfare);
      }
      if (HasGangDonateTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, GangDonateTimes);
      }
      if (HasGangCircleStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, GangCircleStatus);
      }
      if (HasGangTruckStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, GangTruckStatus);
      }
      if (HasGangTruckStart) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, GangTruckStart);
      }
      if (HasGangDefenceStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, GangDefenceStatus);
      }
      if (HasGangDaZuoStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, GangDaZuoStatus);
      }
      if (HasGangBeastTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, GangBeastTimes);
      }
      if (HasGangBeastStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, GangBeastStatus);
      }
      if (HasGangRobTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, GangRobTimes);
      }
      if (HasGangTCDBTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, GangTCDBTimes);
      }
      if (HasGangPHLSTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, GangPHLSTimes);
      }
      if (HasGangJBSWTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, GangJBSWTimes);
      }
      if (HasGangHSQJTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(14, GangHSQJTimes);
      }
      if (HasGangBoxTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(15, GangBoxTimes);
      }
      // Stores the total so later calls, including the one at the start of WriteTo, return it
      // without recomputing.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Uses the same presence tests as SerializedSize, so the bytes written are exactly the ones
    /// that were counted, in field order 1 to 15.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills memoizedSerializedSize before any field is written.
      int size = SerializedSize();
      if (HasGangWelfare) {
        output.WriteInt32(1, GangWelfare);
      }
      if (HasGangDonateTimes) {
        output.WriteInt32(2, GangDonateTimes);
      }
      if (HasGangCircleStatus) {
        output.WriteInt32(3, GangCircleStatus);
      }
      if (HasGangTruckStatus) {
        output.WriteInt32(4, GangTruckStatus);
      }
      if (HasGangTruckStart) {
        output.WriteInt32(5, GangTruckStart);
      }
      if (HasGangDefenceStatus) {
        output.WriteInt32(6, GangDefenceStatus);
      }
      if (HasGangDaZuoStatus) {
        output.WriteInt32(7, GangDaZuoStatus);
      }
      if (HasGangBeastTimes) {
        output.WriteInt32(8, GangBeastTimes);
      }
      if (HasGangBeastStatus) {
        output.WriteInt32(9, GangBeastStatus);
      }
      if (HasGangRobTimes) {
        output.WriteInt32(10, GangRobTimes);
      }
      if (HasGangTCDBTimes) {
        output.WriteInt32(11, GangTCDBTimes);
      }
      if (HasGangPHLSTimes) {
        output.WriteInt32(12, GangPHLSTimes);
      }
      if (HasGangJBSWTimes) {
        output.WriteInt32(13, GangJBSWTimes);
      }
      if (HasGangHSQJTimes) {
        output.WriteInt32(14, GangHSQJTimes);
      }
      if (HasGangBoxTimes) {
        output.WriteInt32(15, GangBoxTimes);
      }
    }

    /// <summary>
    /// Decodes into _base rather than a new object and returns that same instance. _base must be a
    /// GCGangActivityStatusRet, or the cast throws InvalidCastException. A tag is (field number
    /// &lt;&lt; 3) | wire type, so field n in varint form appears as 8n. Each value goes through
    /// the property setter, which also sets its presence flag. If a tag repeats, the last value
    /// read wins.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangActivityStatusRet _this = (GCGangActivityStatusRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // 0 is never a valid field tag, and here it ends the loop and returns the filled
          // message.
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          case 8: {
            _this.GangWelfare = input.ReadInt32();
            break;
          }
          case 16: {
            _this.GangDonateTimes = input.ReadInt32();
            break;
          }
          case 24: {
            _this.GangCircleStatus = input.ReadInt32();
            break;
          }
          case 32: {
            _this.GangTruckStatus = input.ReadInt32();
            break;
          }
          case 40: {
            _this.GangTruckStart = input.ReadInt32();
            break;
          }
          case 48: {
            _this.GangDefenceStatus = input.ReadInt32();
            break;
          }
          case 56: {
            _this.GangDaZuoStatus = input.ReadInt32();
            break;
          }
          case 64: {
            _this.GangBeastTimes = input.ReadInt32();
            break;
          }
          case 72: {
            _this.GangBeastStatus = input.ReadInt32();
            break;
          }
          case 80: {
            _this.GangRobTimes = input.ReadInt32();
            break;
          }
          case 88: {
            _this.GangTCDBTimes = input.ReadInt32();
            break;
          }
          case 96: {
            _this.GangPHLSTimes = input.ReadInt32();
            break;
          }
          case 104: {
            _this.GangJBSWTimes = input.ReadInt32();
            break;
          }
          case 112: {
            _this.GangHSQJTimes = input.ReadInt32();
            break;
          }
          // 120 = 15 << 3, the highest tag this message knows.
          case 120: {
            _this.GangBoxTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// No field is required, so a message with nothing set still counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Reply holding a single int32 result code as field 1. While HasRetCode is false, SerializedSize
  /// is 0 and WriteTo emits nothing.
  /// </summary>
  [global::System.Serializable]
  public class GCGangCircleMissionRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;

    public int RetCode {
      get { return retCode_; }
      set {
            SetRetCode(value);
        }
      }
    /// <summary>
    /// Marks the code present even for 0, so a zero result is still sent as tag 8 followed by one
    /// zero byte.
    /// </summary>
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    /// <summary>
    /// Same decoding pattern as the other packets. Only tag 8 (field 1, varint) stores a value, and
    /// tag 0 returns the instance passed in.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangCircleMissionRet _this = (GCGangCircleMissionRet)_base;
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
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Reply with three optional int32 fields: ActivityType (1), Temp (2) and RetCode (3). Their
  /// varint tags are 8, 16 and 24.
  /// </summary>
  [global::System.Serializable]
  public class GCGangCopyEnterRet : PacketDistributed {
    public const int activityTypeFieldNumber = 1;
    private bool hasActivityType;
    public bool HasActivityType {
      get { return hasActivityType; }
    }
    private int activityType_ = 0;

    public int ActivityType {
      get { return activityType_; }
      set {
            SetActivityType(value);
        }
      }
    public void SetActivityType(int value) {
      hasActivityType = true;
      activityType_ = value;
    }
    
    public const int tempFieldNumber = 2;
    private bool hasTemp;
    public bool HasTemp {
      get { return hasTemp; }
    }
    private int temp_ = 0;

    public int Temp {
      get { return temp_; }
      set {
            SetTemp(value);
        }
      }
    public void SetTemp(int value) {
      hasTemp = true;
      temp_ = value;
    }
    
    public const int retCodeFieldNumber = 3;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;

    public int RetCode {
      get { return retCode_; }
      set {
            SetRetCode(value);
        }
      }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: ActivityType = 2 and RetCode = 0 with Temp unset gives 2 + 2 = 4 bytes. The unset
    /// field adds nothing.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasActivityType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ActivityType);
      }
      if (HasTemp) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Temp);
      }
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasActivityType) {
        output.WriteInt32(1, ActivityType);
      }
      if (HasTemp) {
        output.WriteInt32(2, Temp);
      }
      if (HasRetCode) {
        output.WriteInt32(3, RetCode);
      }
    }

    /// <summary>
    /// Casts _base and fills it in place, so fields already present stay unless the stream carries
    /// their tag again.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangCopyEnterRet _this = (GCGangCopyEnterRet)_base;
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
            _this.ActivityType = input.ReadInt32();
            break;
          }
          case 16: {
            _this.Temp = input.ReadInt32();
            break;
          }
          case 24: {
            _this.RetCode = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Notice that pairs an Enum_GangCopyNoticeType (field 1) with a 64-bit parameter (field 2).
  /// </summary>
  [global::System.Serializable]
  public class GCGangCopyNotice : PacketDistributed {
    public const int noticeTypeFieldNumber = 1;
    private bool hasNoticeType;
    public bool HasNoticeType {
      get { return hasNoticeType; }
    }
    /// <summary>
    /// While unset, the getter returns the NONE member and nothing is written for field 1.
    /// </summary>
    private global::selnero.message.Enum_GangCopyNoticeType noticeType_ = global::selnero.message.Enum_GangCopyNoticeType.Enum_GangCopyNoticeType_NONE;

    public global::selnero.message.Enum_GangCopyNoticeType NoticeType {
      get { return noticeType_; }
      set {
            SetNoticeType(value);
        }
      }
    public void SetNoticeType(global::selnero.message.Enum_GangCopyNoticeType value) {
      hasNoticeType = true;
      noticeType_ = value;
    }
    
    public const int paramFieldNumber = 2;
    private bool hasParam;
    public bool HasParam {
      get { return hasParam; }
    }
    private long param_ = 0L;

    public long Param {
      get { return param_; }
      set { SetParam(value);
        }
      }
    /// <summary>
    /// Sets presence even for 0L, so a zero parameter is still sent.
    /// </summary>
    public void SetParam(long value) {
      hasParam = true;
      param_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasNoticeType) {
        // The enum is cast to int and sized like any int32 field, so only its numeric value
        // reaches the wire.
        size += pb::CodedOutputStream.ComputeInt32Size(1, (int) NoticeType);
      }
      if (HasParam) {
        // An int64 varint takes one tag byte plus 1 to 10 value bytes. For example, Param = 1000
        // needs 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt64Size(2, Param);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasNoticeType) {
        output.WriteInt32(1, (int) NoticeType);
      }
      if (HasParam) {
        output.WriteInt64(2, Param);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangCopyNotice _this = (GCGangCopyNotice)_base;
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
            // A cast from int accepts any number, including one with no named member of
            // Enum_GangCopyNoticeType, because C# enum casts do no range check.
            _this.NoticeType = (global::selnero.message.Enum_GangCopyNoticeType)input.ReadInt32();
            break;
          }
          case 16: {
            // Tag 16 is field 2 in varint form, read here as a 64-bit value to match WriteInt64.
            _this.Param = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Reply with a single int32 result code in field 1, encoded and decoded the same way as
  /// GCGangCircleMissionRet.
  /// </summary>
  [global::System.Serializable]
  public class GCGangDazuoOpenAskRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;

    public int RetCode {
      get { return retCode_; }
      set {
            SetRetCode(value);
        }
      }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangDazuoOpenAskRet _this = (GCGangDazuoOpenAskRet)_base;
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
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Reply with a result code (field 1) and a 64-bit EndTime (field 2). Each is written only if it
  /// was set.
  /// </summary>
  [global::System.Serializable]
  public class GCGangDefenceOpenRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    public bool HasRetCode {
      get { return hasRetCode; }
    }
    private int retCode_ = 0;

    public int RetCode {
      get { return retCode_; }
      set {
            SetRetCode(value);
        }
      }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int endTimeFieldNumber = 2;
    private bool hasEndTime;
    public bool HasEndTime {
      get { return hasEndTime; }
    }
    private long endTime_ = 0L;

    public long EndTime {
      get { return endTime_; }
      set { SetEndTime(value);
        }
      }
    public void SetEndTime(long value) {
      hasEndTime = true;
      endTime_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      // Example: RetCode = 0 and EndTime = 1000 cost 2 + 3 = 5 bytes. A negative EndTime would
      // take 1 + 10.
      if (HasEndTime) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, EndTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasEndTime) {
        output.WriteInt64(2, EndTime);
      }
    }

    /// <summary>
    /// Tag 8 fills RetCode and tag 16 fills EndTime. Both go through the setters, so both presence
    /// flags end up set.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangDefenceOpenRet _this = (GCGangDefenceOpenRet)_base;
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
            _this.EndTime = input.ReadInt64();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  /// <summary>
  /// Fight details: repeated Msg_GangFightInfo entries (field 1), a NextStartTime string (field 2),
  /// and CurStatus and CurRound int32s (fields 3 and 4).
  /// </summary>
  [global::System.Serializable]
  public class GCGangFightDetail : PacketDistributed {
    public const int infosFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1. It is exposed only read-only through infosList, so AddInfos is the
    /// way entries are appended, and they are written in insertion order.
    /// </summary>
    private pbc::PopsicleList<global::selnero.message.Msg_GangFightInfo> infos_ = new pbc::PopsicleList<global::selnero.message.Msg_GangFightInfo>();
    public scg::IList<global::selnero.message.Msg_GangFightInfo> infosList {
      get { return pbc::Lists.AsReadOnly(infos_); }
    }
    
    /// <summary>
    /// Counts the entries held. There is no presence flag for the repeated field, so 0 means
    /// nothing is written for field 1.
    /// </summary>
    public int infosCount {
      get { return infos_.Count; }
    }
    public global::selnero.message.Msg_GangFightInfo GetInfos(int index) {
      return infos_[index];
    }
    public void AddInfos(global::selnero.message.Msg_GangFightInfo value) {
      infos_.Add(value);
    }
    
    public const int nextStartTimeFieldNumber = 2;
    private bool hasNextStartTime;
    public bool HasNextStartTime {
      get { return hasNextStartTime; }
    }
    /// <summary>
    /// Starts as an empty string, so the getter returns "" until a value is set.
    /// </summary>
    private string nextStartTime_ = "";

    public string NextStartTime {
      get { return nextStartTime_; }
      set {
        SetNextStartTime(value);
      }
    }
    public void SetNextStartTime(string value) {
      hasNextStartTime = true;
      nextStartTime_ = value;
    }
    
    public const int curStatusFieldNumber = 3;
    private bool hasCurStatus;
    public bool HasCurStatus {
      get { return hasCurStatus; }
    }
    private int curStatus_ = 0;

    public int CurStatus {
      get { return curStatus_; }
      set {
            SetCurStatus(value);
        }
      }
    public void SetCurStatus(int value) {
      hasCurStatus = true;
      curStatus_ = value;
    }
    
    public const int curRoundFieldNumber = 4;
    private bool hasCurRound;
    public bool HasCurRound {
      get { return hasCurRound; }
    }
    private int curRound_ = 0;

    public int CurRound {
      get { return curRound_; }
      set {
            SetCurRound(value);
        }
      }
    public void SetCurRound(int value) {
      hasCurRound = true;
      curRound_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Each entry is a length-delimited record with no presence flag: one tag byte for field 1, a
      // varint of the entry's size, then the entry's bytes. A 20-byte entry adds 1 + 1 + 20 = 22,
      // and a 200-byte one adds 1 + 2 + 200 = 203. An empty list adds nothing.
      foreach (global::selnero.message.Msg_GangFightInfo element in infosList) {
        int messageSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(1) + pb::CodedOutputStream.ComputeRawVarint32Size((uint) messageSize) + messageSize;
      }
      if (HasNextStartTime) {
        // A string costs a tag byte, a varint of its UTF-8 byte length, then the bytes. "abc"
        // gives 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(2, NextStartTime);
      }
      if (HasCurStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, CurStatus);
      }
      if (HasCurRound) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, CurRound);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      // Writes each entry as its tag (field 1, wire type 2), its byte length, then its body. These
      // are the same three pieces SerializedSize counted, so the length prefix matches the body
      // written after it.
      foreach (global::selnero.message.Msg_GangFightInfo element in infosList) {
        output.WriteTag(1, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (HasNextStartTime) {
        output.WriteString(2, NextStartTime);
      }
      if (HasCurStatus) {
        output.WriteInt32(3, CurStatus);
      }
      if (HasCurRound) {
        output.WriteInt32(4, CurRound);
      }
    }

    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangFightDetail _this = (GCGangFightDetail)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // 10 = (1 << 3) | 2, the length-delimited tag of field 1. A new Msg_GangFightInfo is
          // filled by ReadMessage and appended, so repeated tags accumulate instead of
          // overwriting. Merging into an instance that already has entries keeps them and adds the
          // new ones after.
          case 10: {
            global::selnero.message.Msg_GangFightInfo val = new global::selnero.message.Msg_GangFightInfo();
            input.ReadMessage(val);
            _this.AddInfos(val);
            break;
          }
          // 18 = (2 << 3) | 2, since strings are also length-delimited.
          case 18: {
            _this.NextStartTime = input.ReadString();
            break;
          }
          case 24: {
            _this.CurStatus = input.ReadInt32();
            break;
          }
          case 32: {
            _this.CurRound = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// True only when every nested entry reports initialized, returning false at the first one that
    /// doesn't. An empty list gives true.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_GangFightInfo element in infosList) {
        if (!element.IsInitialized()) return false;
      }
      return true;
    }
    
  }
  
  /// <summary>
  /// Score-change notice with two int32 increments: gang score (field 1) and personal score (field
  /// 2).
  /// </summary>
  [global::System.Serializable]
  public class GCGangFightScoreChanged : PacketDistributed {
    public const int addGangScoreFieldNumber = 1;
    private bool hasAddGangScore;
    public bool HasAddGangScore {
      get { return hasAddGangScore; }
    }
    private int addGangScore_ = 0;

    public int AddGangScore {
      get { return addGangScore_; }
      set {
            SetAddGangScore(value);
        }
      }
    public void SetAddGangScore(int value) {
      hasAddGangScore = true;
      addGangScore_ = value;
    }
    
    public const int addPersonScoreFieldNumber = 2;
    private bool hasAddPersonScore;
    public bool HasAddPersonScore {
      get { return hasAddPersonScore; }
    }
    private int addPersonScore_ = 0;

    public int AddPersonScore {
      get { return addPersonScore_; }
      set {
            SetAddPersonScore(value);
        }
      }
    public void SetAddPersonScore(int value) {
      hasAddPersonScore = true;
      addPersonScore_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Example: AddGangScore = 10 and AddPersonScore = -1 cost 2 + 11 = 13 bytes, because the
    /// negative int32 is sign-extended to ten varint bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasAddGangScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, AddGangScore);
      }
      if (HasAddPersonScore) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, AddPersonScore);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasAddGangScore) {
        output.WriteInt32(1, AddGangScore);
      }
      if (HasAddPersonScore) {
        output.WriteInt32(2, AddPersonScore);
      }
    }

    /// <summary>
    /// Tag 8 sets AddGangScore and tag 16 sets AddPersonScore on the passed instance, which is
    /// returned when tag 0 is read.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGangFightScoreChanged _this = (GCGangFightScoreChanged)_base;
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
            _this.AddGangScore = input.ReadInt32();
            break;
          }
          case 16: {
            _this.AddPersonScore = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Neither field is required, so this always returns true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
    
  }
  
  #endregion
  
}

#endregion Designer generated code
