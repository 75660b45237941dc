/*
 * Models one item's detailed state as a protobuf-style message with scalar fields 1 to 10 and 15
 * and four repeated int fields, 11 to 14. Each scalar carries a presence flag that its setter
 * turns on, and only set scalars are emitted. Repeated fields are appended one value at a time and
 * emitted once per element. SerializedSize caches the byte total and WriteTo writes fields in
 * ascending number order. MergeFrom routes each decoded tag to the matching setter or Add method
 * until it reads tag 0.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;

namespace selnero.message
{
  [Serializable]
  /************************物品详细属性协议**************************/
  public class Msg_ItemData : PacketDistributed{
    /// <summary>
    /// SerializedSize, WriteTo and the MergeFrom tag cases use literal numbers, not these
    /// constants. Changing a constant therefore also requires changing those literals.
    /// </summary>
    public const int itemIdFieldNumber = 1;
    private bool hasItemId;
    
    /// <summary>
    /// ItemId is the only 64-bit field here. It is sized and written with the Int64 variants and
    /// decoded with ReadInt64.
    /// </summary>
    long itemId_ = 0;
    public bool HasItemId
    {
      get { return hasItemId; }
    }
    public long ItemId {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(long value) {
      hasItemId = true;
      itemId_ = value;
    }

    public const int templateIdFieldNumber = 2;
    private bool hasTemplateId;
    
    int templateId_ = 0;
    public bool HasTemplateId {
      get { return hasTemplateId; }
    }
    public int TemplateId {
      get { return templateId_; }
      set { SetTemplateId(value); }
    }
    public void SetTemplateId(int value) {
      hasTemplateId = true;
      templateId_ = value;
    }

    public const int stateFieldNumber = 3;
    private bool hasState;
    
    int state_ = 0;
    public bool HasState {
      get { return hasState; }
    }
    public int State {
      get { return state_; }
      set { SetState(value); }
    }
    public void SetState(int value) {
      hasState = true;
      state_ = value;
    }

    public const int stackCountFieldNumber = 4;
    private bool hasStackCount;
    
    int stackCount_ = 0;
    public bool HasStackCount {
      get { return hasStackCount; }
    }
    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value);}
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }

    public const int hasCDFieldNumber = 5;
    /// <summary>
    /// Tracks whether HasCD was set. HasCD itself is an int, so any number is stored and sent, not
    /// just 0 or 1.
    /// </summary>
    private bool hasHasCD;
    
    int hasCD_ = 0;
    public bool HasHasCD {
      get { return hasHasCD; }
    }
    public int HasCD {
      get { return hasCD_; }
      set { SetHasCD(value); }
    }
    public void SetHasCD(int value) {
      hasHasCD = true;
      hasCD_ = value;
    }

    public const int strengthLevelFieldNumber = 6;
    private bool hasStrengthLevel;
    
    int strengthLevel_ = 0;
    public bool HasStrengthLevel {
      get { return hasStrengthLevel; }
    }
    public int StrengthLevel {
      get { return strengthLevel_; }
      set { SetStrengthLevel(value);}
    }
    public void SetStrengthLevel(int value) {
      hasStrengthLevel = true;
      strengthLevel_ = value;
    }

    public const int starLevelFieldNumber = 7;
    private bool hasStarLevel;
    
    int starLevel_ = 0;
    public bool HasStarLevel {
      get { return hasStarLevel; }
    }
    public int StarLevel {
      get { return starLevel_; }
      set { SetStarLevel(value);}
    }
    public void SetStarLevel(int value) {
      hasStarLevel = true;
      starLevel_ = value;
    }

    public const int strengthCurExpFieldNumber = 8;
    private bool hasStrengthCurExp;
    
    int strengthCurExp_ = 0;
    public bool HasStrengthCurExp {
      get { return hasStrengthCurExp; }
    }
    public int StrengthCurExp {
      get { return strengthCurExp_; }
      set { SetStrengthCurExp(value);}
    }
    public void SetStrengthCurExp(int value) {
      hasStrengthCurExp = true;
      strengthCurExp_ = value;
    }

    public const int currentLuckyFieldNumber = 9;
    private bool hasCurrentLucky;
    
    int currentLucky_ = 0;
    public bool HasCurrentLucky {
      get { return hasCurrentLucky; }
    }
    public int CurrentLucky {
      get {return currentLucky_;}
      set {SetCurrentLucky(value);}
    }
    public void SetCurrentLucky(int value) {
      hasCurrentLucky = true;
      currentLucky_ = value;
    }

    public const int randAttrCountFieldNumber = 10;
    private bool hasRandAttrCount;
    
    /// <summary>
    /// RandAttrCount is stored and sent on its own. Nothing in this class compares it with the
    /// lengths of the four repeated lists below.
    /// </summary>
    int randAttrCount_ = 0;
    public bool HasRandAttrCount {
      get { return hasRandAttrCount; }
    }
    public int RandAttrCount {
      get {return randAttrCount_;}
      set {SetRandAttrCount(value);}
    }
    public void SetRandAttrCount(int value) {
      hasRandAttrCount = true;
      randAttrCount_ = value;
    }


    public const int randAttrTypeFieldNumber = 11;
    /// <summary>
    /// Backing store for field 11. Callers read it through the read-only randAttrTypeList view and
    /// can only grow it with AddRandAttrType; this class has no remove or clear.
    /// </summary>
    private PopsicleList<int> randAttrType_ = new PopsicleList<int>();
    public IList<int> randAttrTypeList {
      get { return Lists.AsReadOnly(randAttrType_);}
    }
    public int randAttrTypeCount {
      get { return randAttrType_.Count;}
    }
    /// <summary>
    /// The index is passed straight to the list indexer; this method does no range check of its
    /// own.
    /// </summary>
    public int GetRandAttrType(int index) {
      return randAttrType_[index];
    }
    public void AddRandAttrType(int value) {
      randAttrType_.Add(value);
    }

    public const int randAttrCalFieldNumber = 12;
    /// <summary>
    /// The four repeated lists (type, cal, value, quality) are independent. Nothing here keeps
    /// their lengths equal or aligns them by index.
    /// </summary>
    private PopsicleList<int> randAttrCal_ = new PopsicleList<int>();
    public IList<int> randAttrCalList
    {
        get { return Lists.AsReadOnly(randAttrCal_); }
    }
    public int randAttrCalCount
    {
        get { return randAttrCal_.Count; }
    }
    public int GetRandAttrCal(int index) {
      return randAttrCal_[index];
    }
    public void AddRandAttrCal(int value) {
      randAttrCal_.Add(value);
    }


    public const int randAttrValueFieldNumber = 13;
    private PopsicleList<int> randAttrValue_ = new PopsicleList<int>();
    public IList<int> randAttrValueList {
      get { return Lists.AsReadOnly(randAttrValue_);}
    }
    public int randAttrValueCount {
      get { return randAttrValue_.Count;}
    }
    public int GetRandAttrValue(int index) {
      return randAttrValue_[index];
    }
    public void AddRandAttrValue(int value) {
      randAttrValue_.Add(value);
    }

    public const int randAttrQualityFieldNumber = 14;
    private PopsicleList<int> randAttrQuality_ = new PopsicleList<int>();
    public IList<int> randAttrQualityList {
      get { return Lists.AsReadOnly(randAttrQuality_);}
    }
    public int randAttrQualityCount {
      get { return randAttrQuality_.Count;}
    }
    public int GetRandAttrQuality(int index) {
      return randAttrQuality_[index];
    }
    public void AddRandAttrQuality(int value) {
      randAttrQuality_.Add(value);
    }

    public const int washTimesFieldNumber = 15;
    private bool hasWashTimes;
    
    int washTimes_ = 0;
    public bool HasWashTimes {
      get { return hasWashTimes; }
    }
    public int WashTimes {
      get { return washTimes_; }
      set { SetWashTimes(value);}
    }
    public void SetWashTimes(int value) {
      hasWashTimes = true;
      washTimes_ = value;
    }


    /// <summary>
    /// A value of -1 marks the size as not computed. After the first SerializedSize call the total
    /// is cached and returned unchanged, even if setters or Add methods run later.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds the sizes of all present scalars and all list elements in field order. Absent scalars
    /// and empty lists add 0, so a fresh message reports 0.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasItemId) {
        // Each scalar costs one tag byte plus its varint. Field numbers up to 15 keep the tag
        // within one byte.
        size += CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasTemplateId) {
        size += CodedOutputStream.ComputeInt32Size(2, TemplateId);
      }
      if (HasState) {
        size += CodedOutputStream.ComputeInt32Size(3, State);
      }
      if (HasStackCount) {
        size += CodedOutputStream.ComputeInt32Size(4, StackCount);
      }
      if (HasHasCD) {
        size += CodedOutputStream.ComputeInt32Size(5, HasCD);
      }
      if (HasStrengthLevel) {
        size += CodedOutputStream.ComputeInt32Size(6, StrengthLevel);
      }
      if (HasStarLevel) {
        size += CodedOutputStream.ComputeInt32Size(7, StarLevel);
      }
      if (HasStrengthCurExp) {
        size += CodedOutputStream.ComputeInt32Size(8, StrengthCurExp);
      }
      if (HasCurrentLucky) {
        size += CodedOutputStream.ComputeInt32Size(9, CurrentLucky);
      }
      if (HasRandAttrCount) {
        size += CodedOutputStream.ComputeInt32Size(10, RandAttrCount);
      }

      {
        // Repeated ints are sized unpacked: each element's varint plus one tag byte. For elements
        // 5, 300 and -1 that is 1 + 2 + 10 = 13 data bytes, since a negative int32 is
        // sign-extended to 10 bytes. Adding 3 tag bytes gives 16 in all.
        int dataSize = 0;
        foreach (int element in randAttrTypeList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // The fixed 1 per element holds only because field 11's tag (88) fits in one varint byte.
        // A field number above 15 would need two tag bytes.
        size += 1 * randAttrType_.Count;
      }

      {
        int dataSize = 0;
        foreach (int element in randAttrCalList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrCal_.Count;
      }

      {
        int dataSize = 0;
        foreach (int element in randAttrValueList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrValue_.Count;
      }

      {
        int dataSize = 0;
        foreach (int element in randAttrQualityList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrQuality_.Count;
      }

      if (HasWashTimes) {
        // WashTimes (field 15) is sized after the lists, matching its last place in WriteTo.
        size += CodedOutputStream.ComputeInt32Size(15, WashTimes);
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output) {
      // Calling SerializedSize here fills the size cache if it is still -1. The writes below
      // follow field order 1 to 15.
      int size = SerializedSize();
      if (HasItemId) {
        output.WriteInt64(1, ItemId);
      }
      if (HasTemplateId) {
        output.WriteInt32(2, TemplateId);
      }
      if (HasState) {
        output.WriteInt32(3, State);
      }
      if (HasStackCount) {
        output.WriteInt32(4, StackCount);
      }
      if (HasHasCD) {
        output.WriteInt32(5, HasCD);
      }
      if (HasStrengthLevel) {
        output.WriteInt32(6, StrengthLevel);
      }
      if (HasStarLevel) {
        output.WriteInt32(7, StarLevel);
      }
      if (HasStrengthCurExp) {
        output.WriteInt32(8, StrengthCurExp);
      }
      if (HasCurrentLucky) {
        output.WriteInt32(9, CurrentLucky);
      }
      if (HasRandAttrCount) {
        output.WriteInt32(10, RandAttrCount);
      }
      // Each element gets its own field 11 tag, matching the unpacked sizing in SerializedSize. An
      // empty list writes nothing.
      if (randAttrType_.Count > 0) {
        foreach (int element in randAttrTypeList) {
          output.WriteInt32(11, element);
        }
      }
      if (randAttrCal_.Count > 0) {
        foreach (int element in randAttrCalList) {
          output.WriteInt32(12, element);
        }
      }
      if (randAttrValue_.Count > 0) {
        foreach (int element in randAttrValueList) {
          output.WriteInt32(13, element);
        }
      }
      if (randAttrQuality_.Count > 0) {
        foreach (int element in randAttrQualityList) {
          output.WriteInt32(14, element);
        }
      }
      if (HasWashTimes) {
        output.WriteInt32(15, WashTimes);
      }
    }
    /// <summary>
    /// Decodes into _base, which must be a Msg_ItemData or the cast throws. Repeated tags append to
    /// the lists already in _base rather than replacing them.
    /// </summary>
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base) {
      Msg_ItemData _this = (Msg_ItemData)(_base);
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          // A zero tag ends decoding and returns the filled message.
          case 0: {
            return _this;
          }
          // Each scalar case value is the field number times 8 plus wire type 0 (varint). Field 1
          // gives 8, field 10 gives 80 and field 15 gives 120.
          case 8: {
            _this.ItemId = input.ReadInt64();
            break;
          }
          case 16: {
            _this.TemplateId = input.ReadInt32();
            break;
          }
          case 24: {
            _this.State = input.ReadInt32();
            break;
          }
          case 32: {
            _this.StackCount = input.ReadInt32();
            break;
          }
          case 40: {
            _this.HasCD = input.ReadInt32();
            break;
          }
          case 48: {
            _this.StrengthLevel = input.ReadInt32();
            break;
          }
          case 56: {
            _this.StarLevel = input.ReadInt32();
            break;
          }
          case 64: {
            _this.StrengthCurExp = input.ReadInt32();
            break;
          }
          case 72: {
            _this.CurrentLucky = input.ReadInt32();
            break;
          }
          case 80: {
            _this.RandAttrCount = input.ReadInt32();
            break;
          }
          // Tags 88 to 112 are fields 11 to 14. Every occurrence appends one element, so repeated
          // values keep the order in which they were written.
          case 88: {
            _this.AddRandAttrType(input.ReadInt32());
            break;
          }
          case 96:
            {
                _this.AddRandAttrCal(input.ReadInt32());
                break;
            }
          case 104: {
            _this.AddRandAttrValue(input.ReadInt32());
            break;
          }
          case 112: {
            _this.AddRandAttrQuality(input.ReadInt32());
            break;
          }
          case 120: {
            _this.WashTimes = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required, so the message counts as initialized in every state.
    /// </summary>
    public override bool IsInitialized() {
        return true;
    }
  }

}
