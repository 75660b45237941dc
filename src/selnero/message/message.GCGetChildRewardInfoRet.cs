/*
 * Holds a reply made of a return code, a type, a repeated int list and three more optional ints,
 * and converts it to and from protocol-buffer wire format. Setters raise a has-flag so only
 * assigned scalars are sized and written. Each list entry goes out as its own field-3 varint
 * record rather than as one packed block. SerializedSize caches its total on first call, WriteTo
 * emits fields in field-number order, and MergeFrom reads tags into the _base instance until the
 * stream ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using selnero;
using selnero.message;
using pb = global::Google.ProtocolBuffers;
namespace selnero.message {
  [global::System.Serializable]
  public class GCGetChildRewardInfoRet : PacketDistributed {
    public const int retCodeFieldNumber = 1;
    private bool hasRetCode;
    private int retCode_ = 0;
    public bool HasRetCode {
      get {
        return hasRetCode;
      }
    }
    public int RetCode {
      get {
        return retCode_;
      }
      set {
        SetRetCode(value);
      }
    }
    public void SetRetCode(int value) {
      hasRetCode = true;
      retCode_ = value;
    }
    
    public const int typeFieldNumber = 2;
    private bool hasType;
    private int type_ = 0;
    public bool HasType {
      get {
        return hasType;
      }
    }
    public int Type {
      get {
        return type_;
      }
      set {
        SetType(value);
      }
    }
    public void SetType(int value) {
      hasType = true;
      type_ = value;
    }
    
    public const int collectStateListFieldNumber = 3;
    /// <summary>
    /// Has no has-flag. An empty list means absent, and nothing for field 3 is written.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> collectStateList_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    public IList<int> collectStateListList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(collectStateList_); }
    }
    public int collectStateListCount {
      get { return collectStateList_.Count; }
    }
    public int GetCollectStateList(int index) {
      return collectStateList_[index];
    }
    /// <summary>
    /// Duplicates are kept, and order of addition is the order written.
    /// </summary>
    public void AddCollectStateList(int value) {
      collectStateList_.Add(value);
    }
    
    public const int isEndFieldNumber = 4;
    private bool hasIsEnd;
    private int isEnd_ = 0;
    public bool HasIsEnd {
      get {
        return hasIsEnd;
      }
    }
    public int IsEnd {
      get {
        return isEnd_;
      }
      set {
        SetIsEnd(value);
      }
    }
    public void SetIsEnd(int value) {
      hasIsEnd = true;
      isEnd_ = value;
    }
    
    public const int nextStageFieldNumber = 5;
    private bool hasNextStage;
    private int nextStage_ = 0;
    public bool HasNextStage {
      get {
        return hasNextStage;
      }
    }
    public int NextStage {
      get {
        return nextStage_;
      }
      set {
        SetNextStage(value);
      }
    }
    public void SetNextStage(int value) {
      hasNextStage = true;
      nextStage_ = value;
    }
    
    public const int timeAccumulateFieldNumber = 6;
    private bool hasTimeAccumulate;
    private int timeAccumulate_ = 0;
    public bool HasTimeAccumulate {
      get {
        return hasTimeAccumulate;
      }
    }
    public int TimeAccumulate {
      get {
        return timeAccumulate_;
      }
      set {
        SetTimeAccumulate(value);
      }
    }
    public void SetTimeAccumulate(int value) {
      hasTimeAccumulate = true;
      timeAccumulate_ = value;
    }
    
    /// <summary>
    /// Stays -1 until SerializedSize runs. Adding list entries or setting fields after that leaves
    /// the stored total stale.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
    	int size = memoizedSerializedSize;
    	if (size != -1) return size;
    		size = 0;
      if (HasRetCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, RetCode);
      }
      if (HasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
      }
      {
        // The list is unpacked, so its size is each value's own varint plus one tag byte per
        // entry.
        int dataSize = 0;
        foreach (int element in collectStateListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 3 fits in a one-byte tag. For example, values 1 and 300 give varints of 1 and 2
        // bytes, so dataSize is 3, and two tag bytes bring the total to 5.
        size += 1 * collectStateList_.Count;
      }
      if (HasIsEnd) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, IsEnd);
      }
      if (HasNextStage) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, NextStage);
      }
      if (HasTimeAccumulate) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, TimeAccumulate);
      }
    	memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasRetCode) {
        output.WriteInt32(1, RetCode);
      }
      if (HasType) {
        output.WriteInt32(2, Type);
      }
      // Each value is written with its own field-3 tag, matching the per-entry tag byte counted in
      // SerializedSize.
      if (collectStateList_.Count > 0) {
        foreach (int element in collectStateListList) {
          output.WriteInt32(3, element);
        }
      }
      if (HasIsEnd) {
        output.WriteInt32(4, IsEnd);
      }
      if (HasNextStage) {
        output.WriteInt32(5, NextStage);
      }
      if (HasTimeAccumulate) {
        output.WriteInt32(6, TimeAccumulate);
      }
    }
    /// <summary>
    /// _base must be a GCGetChildRewardInfoRet or the cast throws. The loop returns it when ReadTag
    /// yields 0 at the end of input.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    	selnero.message.GCGetChildRewardInfoRet _dest = (selnero.message.GCGetChildRewardInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _dest;
          }
          case 8: {
            _dest.RetCode = input.ReadInt32();
            break;
          }
          case 16: {
            _dest.Type = input.ReadInt32();
            break;
          }
          // Tag 24 is field 3 as a varint. Each occurrence appends one value, so repeated tags
          // build up the list in stream order.
          case 24: {
            _dest.AddCollectStateList(input.ReadInt32());
    				break;
          }
          case 32: {
            _dest.IsEnd = input.ReadInt32();
            break;
          }
          case 40: {
            _dest.NextStage = input.ReadInt32();
            break;
          }
          case 48: {
            _dest.TimeAccumulate = input.ReadInt32();
            break;
          }
        }
      }
    }
    /// <summary>
    /// No field is required and no nested message is held, so this is always true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
