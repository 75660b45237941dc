/*
 * Defines four protocol-buffer message classes on PacketDistributed, each a set of integer fields
 * with presence flags, plus repeated integer lists in two of them. A setter stores a value and
 * marks it present. SerializedSize adds up the encoded length of the present fields and caches the
 * total. WriteTo emits each present field, and each list element, as a tag followed by a varint,
 * in field-number order. MergeFrom reads tags until the stream yields 0 and sends each value to
 * the matching setter or Add method. No class has required fields, so every IsInitialized returns
 * true.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using System.Collections.Generic;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message {
  #region Messages
  /// <summary>
  /// Holds nine optional int32 fields numbered 1 to 9. Each field has a value, a presence flag and
  /// a field-number constant, and every value starts at 0.
  /// </summary>
  [global::System.Serializable]
  public class Msg_CopyInfo : PacketDistributed {
    #region Extensions
    #endregion
    #region Fields
    /// <summary>
    /// The constants record the wire numbers, but SerializedSize, WriteTo and MergeFrom use the
    /// literals 1 to 9 and the tags 8 to 72 instead. Renumbering a field therefore means editing
    /// the constant, both literal calls and the case label by hand.
    /// </summary>
    public const int copyActivityTypeFieldNumber = 1;
    /// <summary>
    /// Stays false until the setter runs, and only a true flag puts the field on the wire. An
    /// explicitly set 0 is therefore written, while an untouched 0 is not.
    /// </summary>
    private bool hasCopyActivityType;
    private int copyActivityType_ = 0;
    public const int playerLayersFieldNumber = 2;
    private bool hasPlayerLayers;
    private int playerLayers_ = 0;
    public const int leftTodaySingleTimesFieldNumber = 3;
    private bool hasLeftTodaySingleTimes;
    private int leftTodaySingleTimes_ = 0;
    public const int leftVipBuySingleTimesFieldNumber = 4;
    private bool hasLeftVipBuySingleTimes;
    private int leftVipBuySingleTimes_ = 0;
    public const int todayVipBuySingleTimesFieldNumber = 5;
    private bool hasTodayVipBuySingleTimes;
    private int todayVipBuySingleTimes_ = 0;
    public const int leftTodayTeamTimesFieldNumber = 6;
    private bool hasLeftTodayTeamTimes;
    private int leftTodayTeamTimes_ = 0;
    public const int freeCleanTowerTimesFieldNumber = 7;
    private bool hasFreeCleanTowerTimes;
    private int freeCleanTowerTimes_ = 0;
    public const int payCleanTowerTimesFieldNumber = 8;
    private bool hasPayCleanTowerTimes;
    private int payCleanTowerTimes_ = 0;
    public const int leftEnterTimesFieldNumber = 9;
    private bool hasLeftEnterTimes;
    private int leftEnterTimes_ = 0;
    #endregion
    #region Properties
    public bool HasCopyActivityType {
      get { return hasCopyActivityType; }
    }
    /// <summary>
    /// The property setter goes through SetCopyActivityType, so both ways of assigning mark the
    /// field present.
    /// </summary>
    public int CopyActivityType {
      get { return copyActivityType_; }
      set { SetCopyActivityType(value); }
    }
    /// <summary>
    /// This class has no way to clear a flag, so once a field is set it stays present for the life
    /// of the object.
    /// </summary>
    public void SetCopyActivityType(int value) {
      hasCopyActivityType = true;
      copyActivityType_ = value;
    }
    
    public bool HasPlayerLayers {
      get { return hasPlayerLayers; }
    }
    public int PlayerLayers {
      get { return playerLayers_; }
      set { SetPlayerLayers(value); }
    }
    public void SetPlayerLayers(int value) {
      hasPlayerLayers = true;
      playerLayers_ = value;
    }
    
    public bool HasLeftTodaySingleTimes {
      get { return hasLeftTodaySingleTimes; }
    }
    public int LeftTodaySingleTimes {
      get { return leftTodaySingleTimes_; }
      set { SetLeftTodaySingleTimes(value); }
    }
    public void SetLeftTodaySingleTimes(int value) {
      hasLeftTodaySingleTimes = true;
      leftTodaySingleTimes_ = value;
    }
    
    public bool HasLeftVipBuySingleTimes {
      get { return hasLeftVipBuySingleTimes; }
    }
    public int LeftVipBuySingleTimes {
      get { return leftVipBuySingleTimes_; }
      set { SetLeftVipBuySingleTimes(value); }
    }
    public void SetLeftVipBuySingleTimes(int value) {
      hasLeftVipBuySingleTimes = true;
      leftVipBuySingleTimes_ = value;
    }
    
    public bool HasTodayVipBuySingleTimes {
      get { return hasTodayVipBuySingleTimes; }
    }
    public int TodayVipBuySingleTimes {
      get { return todayVipBuySingleTimes_; }
      set { SetTodayVipBuySingleTimes(value); }
    }
    public void SetTodayVipBuySingleTimes(int value) {
      hasTodayVipBuySingleTimes = true;
      todayVipBuySingleTimes_ = value;
    }
    
    public bool HasLeftTodayTeamTimes {
      get { return hasLeftTodayTeamTimes; }
    }
    public int LeftTodayTeamTimes {
      get { return leftTodayTeamTimes_; }
      set { SetLeftTodayTeamTimes(value); }
    }
    public void SetLeftTodayTeamTimes(int value) {
      hasLeftTodayTeamTimes = true;
      leftTodayTeamTimes_ = value;
    }
    
    public bool HasFreeCleanTowerTimes {
      get { return hasFreeCleanTowerTimes; }
    }
    public int FreeCleanTowerTimes {
      get { return freeCleanTowerTimes_; }
      set { SetFreeCleanTowerTimes(value); }
    }
    public void SetFreeCleanTowerTimes(int value) {
      hasFreeCleanTowerTimes = true;
      freeCleanTowerTimes_ = value;
    }
    
    public bool HasPayCleanTowerTimes {
      get { return hasPayCleanTowerTimes; }
    }
    public int PayCleanTowerTimes {
      get { return payCleanTowerTimes_; }
      set { SetPayCleanTowerTimes(value); }
    }
    public void SetPayCleanTowerTimes(int value) {
      hasPayCleanTowerTimes = true;
      payCleanTowerTimes_ = value;
    }
    
    public bool HasLeftEnterTimes {
      get { return hasLeftEnterTimes; }
    }
    public int LeftEnterTimes {
      get { return leftEnterTimes_; }
      set { SetLeftEnterTimes(value); }
    }
    public void SetLeftEnterTimes(int value) {
      hasLeftEnterTimes = true;
      leftEnterTimes_ = value;
    }
    #endregion
    
    /// <summary>
    /// -1 means the size has not been computed yet. A real size is 0 or more, so the sentinel
    /// cannot match a result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The first call computes the total, stores it in memoizedSerializedSize and returns it. Later
    /// calls return the stored value without recounting.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasCopyActivityType) {
        // Each present field costs one tag byte plus its varint length. For example, PlayerLayers
        // = 150 costs 1 + 2 = 3 bytes, and a negative value costs 1 + 10 because int32 varints are
        // sign-extended to 64 bits.
        size += pb::CodedOutputStream.ComputeInt32Size(1, CopyActivityType);
      }
      if (HasPlayerLayers) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PlayerLayers);
      }
      if (HasLeftTodaySingleTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, LeftTodaySingleTimes);
      }
      if (HasLeftVipBuySingleTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, LeftVipBuySingleTimes);
      }
      if (HasTodayVipBuySingleTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, TodayVipBuySingleTimes);
      }
      if (HasLeftTodayTeamTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, LeftTodayTeamTimes);
      }
      if (HasFreeCleanTowerTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, FreeCleanTowerTimes);
      }
      if (HasPayCleanTowerTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, PayCleanTowerTimes);
      }
      if (HasLeftEnterTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, LeftEnterTimes);
      }
      // An instance with no setter ever called reaches here with size 0.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Fields go out in ascending field number, each as a wire-type-0 tag followed by its varint,
    /// and absent fields write nothing. An instance with nothing set therefore produces zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasCopyActivityType) {
        output.WriteInt32(1, CopyActivityType);
      }
      if (HasPlayerLayers) {
        output.WriteInt32(2, PlayerLayers);
      }
      if (HasLeftTodaySingleTimes) {
        output.WriteInt32(3, LeftTodaySingleTimes);
      }
      if (HasLeftVipBuySingleTimes) {
        output.WriteInt32(4, LeftVipBuySingleTimes);
      }
      if (HasTodayVipBuySingleTimes) {
        output.WriteInt32(5, TodayVipBuySingleTimes);
      }
      if (HasLeftTodayTeamTimes) {
        output.WriteInt32(6, LeftTodayTeamTimes);
      }
      if (HasFreeCleanTowerTimes) {
        output.WriteInt32(7, FreeCleanTowerTimes);
      }
      if (HasPayCleanTowerTimes) {
        output.WriteInt32(8, PayCleanTowerTimes);
      }
      if (HasLeftEnterTimes) {
        output.WriteInt32(9, LeftEnterTimes);
      }
    }
    
    /// <summary>
    /// Reads into the object passed as _base, not a new one, and returns that same object. Values
    /// already there survive unless the stream carries the same field. The cast throws
    /// InvalidCastException if _base is some other message type.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_CopyInfo _this = (Msg_CopyInfo) _base;
      while (true) {
        // ReadTag returns 0 at the end of the input, and case 0 ends the loop by returning.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          // A tag is the field number shifted left by three, with wire type 0 (varint) in the low
          // bits. So 8 is field 1, 16 is field 2, and so on up to 72 for field 9. If a field
          // appears twice, the last value wins because the setter overwrites.
          case 8: {
            _this.CopyActivityType = input.ReadInt32();
            break;
          }
          case 16: {
            _this.PlayerLayers = input.ReadInt32();
            break;
          }
          case 24: {
            _this.LeftTodaySingleTimes = input.ReadInt32();
            break;
          }
          case 32: {
            _this.LeftVipBuySingleTimes = input.ReadInt32();
            break;
          }
          case 40: {
            _this.TodayVipBuySingleTimes = input.ReadInt32();
            break;
          }
          case 48: {
            _this.LeftTodayTeamTimes = input.ReadInt32();
            break;
          }
          case 56: {
            _this.FreeCleanTowerTimes = input.ReadInt32();
            break;
          }
          case 64: {
            _this.PayCleanTowerTimes = input.ReadInt32();
            break;
          }
          case 72: {
            _this.LeftEnterTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// No field is required, so any instance, even an empty one, counts as initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  /// <summary>
  /// Holds one optional int32 at field 1 and a repeated int32 list at field 2, where every element
  /// carries its own tag.
  /// </summary>
  [global::System.Serializable]
  public class Msg_DropIndex : PacketDistributed {
    #region Extensions
    #endregion
    #region Fields
    public const int listIndexFieldNumber = 1;
    private bool hasListIndex;
    private int listIndex_ = 0;
    public const int itemIndexsFieldNumber = 2;
    /// <summary>
    /// Backing list for field 2. Outside code reads it through the read-only view and grows it only
    /// through AddItemIndexs, so this class only ever appends, in arrival order.
    /// </summary>
    private PopsicleList<int> itemIndexs_ = new PopsicleList<int>();
    #endregion
    #region Properties
    public bool HasListIndex {
      get { return hasListIndex; }
    }
    public int ListIndex {
      get { return listIndex_; }
      set { SetListIndex(value); }
    }
    public void SetListIndex(int value) {
      hasListIndex = true;
      listIndex_ = value;
    }
    
    /// <summary>
    /// Returns a read-only wrapper over the backing list on each call. Callers see later additions
    /// but cannot add through it.
    /// </summary>
    public scg::IList<int> itemIndexsList {
      get { return pbc::Lists.AsReadOnly(itemIndexs_); }
    }
    /// <summary>
    /// Counts elements actually in the list, 0 when empty.
    /// </summary>
    public int itemIndexsCount {
      get { return itemIndexs_.Count; }
    }
    /// <summary>
    /// The index must lie between 0 and itemIndexsCount - 1. Any other index throws from the list
    /// indexer.
    /// </summary>
    public int GetItemIndexs(int index) {
      return itemIndexs_[index];
    }
    public void AddItemIndexs(int value) {
      itemIndexs_.Add(value);
    }
    #endregion
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasListIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ListIndex);
      }
      {
        // Each element costs its varint length plus one tag byte, since field 2's tag (16) fits in
        // a single byte. For the list [3, 300], dataSize is 1 + 2 = 3, plus 2 tag bytes, giving 5
        // bytes. An empty list adds 0.
        int dataSize = 0;
        foreach (int element in itemIndexsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * itemIndexs_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasListIndex) {
        output.WriteInt32(1, ListIndex);
      }
      // Elements are written one tag 16 plus one varint each, in list order, which is the layout
      // case 16 in MergeFrom reads back. An empty list writes nothing.
      if (itemIndexs_.Count > 0) {
        foreach (int element in itemIndexsList) {
          output.WriteInt32(2, element);
        }
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_DropIndex _this = (Msg_DropIndex) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ListIndex = input.ReadInt32();
            break;
          }
          // Each tag 16 appends one element, so elements keep their stream order. Merging into an
          // instance that already has elements extends its list rather than replacing it.
          case 16: {
            _this.AddItemIndexs(input.ReadInt32());
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  /// <summary>
  /// Holds five optional int32 fields numbered 1 to 5, using the same presence-flag and
  /// size-caching scheme as Msg_CopyInfo.
  /// </summary>
  [global::System.Serializable]
  public class Msg_DropItem : PacketDistributed {
    #region Extensions
    #endregion
    #region Fields
    public const int listIndexFieldNumber = 1;
    private bool hasListIndex;
    private int listIndex_ = 0;
    public const int itemIndexFieldNumber = 2;
    private bool hasItemIndex;
    private int itemIndex_ = 0;
    public const int templateIdFieldNumber = 3;
    private bool hasTemplateId;
    private int templateId_ = 0;
    public const int stackCountFieldNumber = 4;
    private bool hasStackCount;
    private int stackCount_ = 0;
    public const int dropTimeFieldNumber = 5;
    private bool hasDropTime;
    private int dropTime_ = 0;
    #endregion
    #region Properties
    public bool HasListIndex {
      get { return hasListIndex; }
    }
    public int ListIndex {
      get { return listIndex_; }
      set { SetListIndex(value); }
    }
    public void SetListIndex(int value) {
      hasListIndex = true;
      listIndex_ = value;
    }
    
    public bool HasItemIndex {
      get { return hasItemIndex; }
    }
    public int ItemIndex {
      get { return itemIndex_; }
      set { SetItemIndex(value); }
    }
    public void SetItemIndex(int value) {
      hasItemIndex = true;
      itemIndex_ = value;
    }
    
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
    
    public bool HasStackCount {
      get { return hasStackCount; }
    }
    public int StackCount {
      get { return stackCount_; }
      set { SetStackCount(value); }
    }
    public void SetStackCount(int value) {
      hasStackCount = true;
      stackCount_ = value;
    }
    
    public bool HasDropTime {
      get { return hasDropTime; }
    }
    public int DropTime {
      get { return dropTime_; }
      set { SetDropTime(value); }
    }
    public void SetDropTime(int value) {
      hasDropTime = true;
      dropTime_ = value;
    }
    #endregion
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds a tag byte plus a varint for each present field. For example, with only ListIndex = 2
    /// and StackCount = 20 set, the size is 2 + 2 = 4 bytes.
    /// </summary>
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasListIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ListIndex);
      }
      if (HasItemIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ItemIndex);
      }
      if (HasTemplateId) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, TemplateId);
      }
      if (HasStackCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StackCount);
      }
      if (HasDropTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, DropTime);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Writes the present fields in order 1 to 5. Their tags, 8 through 40, are the case labels
    /// MergeFrom matches.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasListIndex) {
        output.WriteInt32(1, ListIndex);
      }
      if (HasItemIndex) {
        output.WriteInt32(2, ItemIndex);
      }
      if (HasTemplateId) {
        output.WriteInt32(3, TemplateId);
      }
      if (HasStackCount) {
        output.WriteInt32(4, StackCount);
      }
      if (HasDropTime) {
        output.WriteInt32(5, DropTime);
      }
    }
    
    /// <summary>
    /// Uses the same read loop as Msg_CopyInfo: tags 8, 16, 24, 32 and 40 map to fields 1 to 5, and
    /// tag 0 ends the read.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_DropItem _this = (Msg_DropItem) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          case 8: {
            _this.ListIndex = input.ReadInt32();
            break;
          }
          case 16: {
            _this.ItemIndex = input.ReadInt32();
            break;
          }
          case 24: {
            _this.TemplateId = input.ReadInt32();
            break;
          }
          case 32: {
            _this.StackCount = input.ReadInt32();
            break;
          }
          case 40: {
            _this.DropTime = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
  #region Messages
  /// <summary>
  /// Holds eight optional scalars (one int64 and seven int32), four repeated int32 lists at fields
  /// 9 to 12, and an optional int32 at field 13.
  /// </summary>
  [global::System.Serializable]
  public class Msg_EquipData : PacketDistributed {
    #region Extensions
    #endregion
    #region Fields
    public const int itemIdFieldNumber = 1;
    private bool hasItemId;
    /// <summary>
    /// ItemId is the only 64-bit field here, so its size, write and read calls are the Int64 forms.
    /// Its varint can take up to 10 bytes.
    /// </summary>
    private long itemId_ = 0L;
    public const int templateIdFieldNumber = 2;
    private bool hasTemplateId;
    private int templateId_ = 0;
    public const int stateFieldNumber = 3;
    private bool hasState;
    private int state_ = 0;
    public const int starLevelFieldNumber = 4;
    private bool hasStarLevel;
    private int starLevel_ = 0;
    public const int strengthLevelFieldNumber = 5;
    private bool hasStrengthLevel;
    private int strengthLevel_ = 0;
    public const int currentLuckyFieldNumber = 6;
    private bool hasCurrentLucky;
    private int currentLucky_ = 0;
    public const int strengthCurExpFieldNumber = 7;
    private bool hasStrengthCurExp;
    private int strengthCurExp_ = 0;
    public const int randAttrCountFieldNumber = 8;
    private bool hasRandAttrCount;
    private int randAttrCount_ = 0;
    /// <summary>
    /// These four lists are independent. Nothing in this class keeps their lengths equal or ties
    /// them to RandAttrCount, so callers who treat them as parallel must add to each in step.
    /// </summary>
    public const int randAttrTypeFieldNumber = 9;
    private PopsicleList<int> randAttrType_ = new PopsicleList<int>();
    public const int randAttrCalFieldNumber = 10;
    private PopsicleList<int> randAttrCal_ = new PopsicleList<int>();
    public const int randAttrValueFieldNumber = 11;
    private PopsicleList<int> randAttrValue_ = new PopsicleList<int>();
    public const int randAttrQualityFieldNumber = 12;
    private PopsicleList<int> randAttrQuality_ = new PopsicleList<int>();
    public const int washTimesFieldNumber = 13;
    private bool hasWashTimes;
    private int washTimes_ = 0;
    #endregion
    #region Properties
    public bool HasItemId {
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
    
    public bool HasStarLevel {
      get { return hasStarLevel; }
    }
    public int StarLevel {
      get { return starLevel_; }
      set { SetStarLevel(value); }
    }
    public void SetStarLevel(int value) {
      hasStarLevel = true;
      starLevel_ = value;
    }
    
    public bool HasStrengthLevel {
      get { return hasStrengthLevel; }
    }
    public int StrengthLevel {
      get { return strengthLevel_; }
      set { SetStrengthLevel(value); }
    }
    public void SetStrengthLevel(int value) {
      hasStrengthLevel = true;
      strengthLevel_ = value;
    }
    
    public bool HasCurrentLucky {
      get { return hasCurrentLucky; }
    }
    public int CurrentLucky {
      get { return currentLucky_; }
      set { SetCurrentLucky(value); }
    }
    public void SetCurrentLucky(int value) {
      hasCurrentLucky = true;
      currentLucky_ = value;
    }
    
    public bool HasStrengthCurExp {
      get { return hasStrengthCurExp; }
    }
    public int StrengthCurExp {
      get { return strengthCurExp_; }
      set { SetStrengthCurExp(value); }
    }
    public void SetStrengthCurExp(int value) {
      hasStrengthCurExp = true;
      strengthCurExp_ = value;
    }
    
    public bool HasRandAttrCount {
      get { return hasRandAttrCount; }
    }
    public int RandAttrCount {
      get { return randAttrCount_; }
      set { SetRandAttrCount(value); }
    }
    public void SetRandAttrCount(int value) {
      hasRandAttrCount = true;
      randAttrCount_ = value;
    }
    
    /// <summary>
    /// Like the other list views, this one is read-only. New entries go only through
    /// AddRandAttrType.
    /// </summary>
    public scg::IList<int> randAttrTypeList {
      get { return pbc::Lists.AsReadOnly(randAttrType_); }
    }
    public int randAttrTypeCount {
      get { return randAttrType_.Count; }
    }
    /// <summary>
    /// The index must be in 0 to randAttrTypeCount - 1, or the indexer throws.
    /// </summary>
    public int GetRandAttrType(int index) {
      return randAttrType_[index];
    }
    public void AddRandAttrType(int value) {
      randAttrType_.Add(value);
    }
    
    public scg::IList<int> randAttrCalList {
      get { return pbc::Lists.AsReadOnly(randAttrCal_); }
    }
    public int randAttrCalCount {
      get { return randAttrCal_.Count; }
    }
    public int GetRandAttrCal(int index) {
      return randAttrCal_[index];
    }
    public void AddRandAttrCal(int value) {
      randAttrCal_.Add(value);
    }
    
    public scg::IList<int> randAttrValueList {
      get { return pbc::Lists.AsReadOnly(randAttrValue_); }
    }
    public int randAttrValueCount {
      get { return randAttrValue_.Count; }
    }
    public int GetRandAttrValue(int index) {
      return randAttrValue_[index];
    }
    public void AddRandAttrValue(int value) {
      randAttrValue_.Add(value);
    }
    
    public scg::IList<int> randAttrQualityList {
      get { return pbc::Lists.AsReadOnly(randAttrQuality_); }
    }
    public int randAttrQualityCount {
      get { return randAttrQuality_.Count; }
    }
    public int GetRandAttrQuality(int index) {
      return randAttrQuality_[index];
    }
    public void AddRandAttrQuality(int value) {
      randAttrQuality_.Add(value);
    }
    
    public bool HasWashTimes {
      get { return hasWashTimes; }
    }
    public int WashTimes {
      get { return washTimes_; }
      set { SetWashTimes(value); }
    }
    public void SetWashTimes(int value) {
      hasWashTimes = true;
      washTimes_ = value;
    }
    #endregion
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasItemId) {
        // Scalars cost a tag plus a varint. For example, ItemId = 1,000,000 needs 1 tag byte plus
        // 3 value bytes, since it lies between 2^14 and 2^21.
        size += pb::CodedOutputStream.ComputeInt64Size(1, ItemId);
      }
      if (HasTemplateId) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, TemplateId);
      }
      if (HasState) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, State);
      }
      if (HasStarLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, StarLevel);
      }
      if (HasStrengthLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, StrengthLevel);
      }
      if (HasCurrentLucky) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, CurrentLucky);
      }
      if (HasStrengthCurExp) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, StrengthCurExp);
      }
      if (HasRandAttrCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, RandAttrCount);
      }
      {
        // Each list adds its elements' varint lengths plus one tag byte per element. One byte
        // suffices because tags 72, 80, 88 and 96 are all below 128. For example, types [1, 2, 3]
        // add 3 + 3 = 6 bytes.
        int dataSize = 0;
        foreach (int element in randAttrTypeList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrType_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in randAttrCalList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrCal_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in randAttrValueList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrValue_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in randAttrQualityList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * randAttrQuality_.Count;
      }
      if (HasWashTimes) {
        // Passes the constant 13 where other fields pass literals. It yields tag 104, one byte.
        size += pb::CodedOutputStream.ComputeInt32Size(washTimesFieldNumber, WashTimes);
      }
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Emits fields 1 to 8, then each list in full, then field 13. A list's elements go out
    /// together in insertion order, and an empty list writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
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
      if (HasStarLevel) {
        output.WriteInt32(4, StarLevel);
      }
      if (HasStrengthLevel) {
        output.WriteInt32(5, StrengthLevel);
      }
      if (HasCurrentLucky) {
        output.WriteInt32(6, CurrentLucky);
      }
      if (HasStrengthCurExp) {
        output.WriteInt32(7, StrengthCurExp);
      }
      if (HasRandAttrCount) {
        output.WriteInt32(8, RandAttrCount);
      }
      if (randAttrType_.Count > 0) {
        foreach (int element in randAttrTypeList) {
          output.WriteInt32(9, element);
        }
      }
      if (randAttrCal_.Count > 0) {
        foreach (int element in randAttrCalList) {
          // Fields 10 to 13 pass their constants while the others pass literals. Both give the
          // same wire numbers, but the MergeFrom case labels are literal tags and must be changed
          // alongside any constant.
          output.WriteInt32(randAttrCalFieldNumber, element);
        }
      }
      if (randAttrValue_.Count > 0) {
        foreach (int element in randAttrValueList) {
          output.WriteInt32(randAttrValueFieldNumber, element);
        }
      }
      if (randAttrQuality_.Count > 0) {
        foreach (int element in randAttrQualityList) {
          output.WriteInt32(randAttrQualityFieldNumber, element);
        }
      }
      if (HasWashTimes) {
        output.WriteInt32(washTimesFieldNumber, WashTimes);
      }
    }
    
    /// <summary>
    /// Tags 8 through 64 set the scalars, with tag 8 reading a 64-bit varint for ItemId. Tags 72
    /// through 96 append to the four lists, and tag 104 (13 shifted left by 3) sets WashTimes.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      Msg_EquipData _this = (Msg_EquipData) _base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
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
            _this.StarLevel = input.ReadInt32();
            break;
          }
          case 40: {
            _this.StrengthLevel = input.ReadInt32();
            break;
          }
          case 48: {
            _this.CurrentLucky = input.ReadInt32();
            break;
          }
          case 56: {
            _this.StrengthCurExp = input.ReadInt32();
            break;
          }
          case 64: {
            _this.RandAttrCount = input.ReadInt32();
            break;
          }
          case 72: {
            // List tags append rather than replace. Reading two payloads into one instance
            // therefore concatenates its attribute lists, while each scalar keeps the later value.
            _this.AddRandAttrType(input.ReadInt32());
            break;
          }
          case 80: {
            _this.AddRandAttrCal(input.ReadInt32());
            break;
          }
          case 88: {
            _this.AddRandAttrValue(input.ReadInt32());
            break;
          }
          case 96: {
            _this.AddRandAttrQuality(input.ReadInt32());
            break;
          }
          case 104: {
            _this.WashTimes = input.ReadInt32();
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// No field is required, so this always reports true.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
  #endregion
  
}
