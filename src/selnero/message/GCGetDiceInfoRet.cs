/*
 * Holds the thirteen numbered protobuf fields of one message and converts them to and from the
 * wire format. Each scalar field pairs a value with a presence flag that its setter raises.
 * SerializedSize and WriteTo emit a scalar field only when its flag is set, even if the value is
 * 0, while the three int lists are emitted element by element. SerializedSize computes the byte
 * count once and caches it, and WriteTo writes fields in field-number order. MergeFrom reads tags
 * until the input ends and fills the instance passed as _base through the same setters and Add
 * methods, so its flags and lists match what was read.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;

namespace selnero.message {
  [Serializable]
  public class GCGetDiceInfoRet : PacketDistributed {

    /// <summary>
    /// Field number 1. Presence is tracked apart from the value in hasIsOpen because 0 is both the
    /// default and a value that can be sent.
    /// </summary>
    public const int isOpenFieldNumber = 1;
    private bool hasIsOpen;
    private int isOpen_ = 0;
    public bool HasIsOpen {
      get { return hasIsOpen; }
    }
    public int IsOpen {
      get { return isOpen_; }
      // Assigning through the property goes through SetIsOpen, so MergeFrom's assignments also
      // raise the presence flag.
      set { SetIsOpen(value); }
    }
    /// <summary>
    /// Raises the flag before storing. Nothing shown here clears it, so once set the field is
    /// written on every serialization.
    /// </summary>
    public void SetIsOpen(int value) {
      hasIsOpen = true;
      isOpen_ = value;
    }

    public const int remainTimeFieldNumber = 2;
    private bool hasRemainTime;
    private int remainTime_ = 0;
    public bool HasRemainTime {
      get { return hasRemainTime; }
    }
    public int RemainTime {
      get { return remainTime_; }
      set { SetRemainTime(value); }
    }
    public void SetRemainTime(int value) {
      hasRemainTime = true;
      remainTime_ = value;
    }

    public const int beginTimeFieldNumber = 3;
    private bool hasBeginTime;
    /// <summary>
    /// A 64-bit field, sized with ComputeInt64Size, written with WriteInt64 and read back under tag
    /// 24.
    /// </summary>
    private long beginTime_ = 0L;
    public bool HasBeginTime {
      get { return hasBeginTime; }
    }
    public long BeginTime {
      get { return beginTime_; }
      set { SetBeginTime(value); }
    }
    public void SetBeginTime(long value) {
      hasBeginTime = true;
      beginTime_ = value;
    }

    public const int endTimeFieldNumber = 4;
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

    public const int ingotTypeFieldNumber = 5;
    private bool hasIngotType;
    private int ingotType_ = 0;
    public bool HasIngotType {
      get { return hasIngotType; }
    }
    public int IngotType {
      get { return ingotType_; }
      set { SetIngotType(value); }
    }
    public void SetIngotType(int value) {
      hasIngotType = true;
      ingotType_ = value;
    }

    public const int ingotNumFieldNumber = 6;
    private bool hasIngotNum;
    private int ingotNum_ = 0;
    public bool HasIngotNum {
      get { return hasIngotNum; }
    }
    public int IngotNum {
      get { return ingotNum_; }
      set { SetIngotNum(value); }
    }
    public void SetIngotNum(int value) {
      hasIngotNum = true;
      ingotNum_ = value;
    }

    public const int idsFieldNumber = 7;
    /// <summary>
    /// Repeated field 7. MergeFrom appends to it, so each occurrence on the wire adds one entry,
    /// and merging into a non-empty instance keeps the entries already there.
    /// </summary>
    private PopsicleList<int> ids_ = new PopsicleList<int>();
    public IList<int> idsList {
      // Returns a read-only view, so callers can only grow the list through AddIds.
      get { return Lists.AsReadOnly(ids_); }
    }
    public int idsCount {
      get { return ids_.Count; }
    }
    /// <summary>
    /// Indexes the backing list directly, so valid indexes run from 0 to idsCount - 1.
    /// </summary>
    public int GetIds(int index) {
      return ids_[index];
    }
    public void AddIds(int value) {
      ids_.Add(value);
    }

    public const int NumsFieldNumber = 8;
    private PopsicleList<int> Nums_ = new PopsicleList<int>();
    public IList<int> NumsList {
      get { return Lists.AsReadOnly(Nums_); }
    }
    public int NumsCount {
      get { return Nums_.Count; }
    }
    public int GetNums(int index) {
      return Nums_[index];
    }
    public void AddNums(int value) {
      Nums_.Add(value);
    }

    public const int positionFieldNumber = 9;
    private bool hasPosition;
    private int position_ = 0;
    public bool HasPosition {
      get { return hasPosition; }
    }
    public int Position {
      get { return position_; }
      set { SetPosition(value); }
    }
    public void SetPosition(int value) {
      hasPosition = true;
      position_ = value;
    }

    public const int needLvFieldNumber = 10;
    private bool hasNeedLv;
    private int needLv_ = 0;
    public bool HasNeedLv {
      get { return hasNeedLv; }
    }
    public int NeedLv {
      get { return needLv_; }
      set { SetNeedLv(value); }
    }
    public void SetNeedLv(int value) {
      hasNeedLv = true;
      needLv_ = value;
    }

    public const int descFieldNumber = 11;
    private bool hasDesc;
    /// <summary>
    /// Starts as the empty string rather than null, with hasDesc false until SetDesc runs.
    /// </summary>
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

    public const int collectListFieldNumber = 12;
    private PopsicleList<int> collectList_ = new PopsicleList<int>();
    public IList<int> collectListList {
      get { return Lists.AsReadOnly(collectList_); }
    }
    public int collectListCount {
      get { return collectList_.Count; }
    }
    public int GetCollectList(int index) {
      return collectList_[index];
    }
    public void AddCollectList(int value) {
      collectList_.Add(value);
    }

    public const int curCostFieldNumber = 13;
    private bool hasCurCost;
    private int curCost_ = 0;
    public bool HasCurCost {
      get { return hasCurCost; }
    }
    public int CurCost {
      get { return curCost_; }
      set { SetCurCost(value); }
    }
    public void SetCurCost(int value) {
      hasCurCost = true;
      curCost_ = value;
    }

    /// <summary>
    /// -1 marks the size as not yet computed, because 0 is a real size for a message with nothing
    /// set. After the first call, this cached value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasIsOpen) {
        // Counts a tag plus a varint value. Field 1 needs a one-byte tag, so IsOpen = 1 costs 2
        // bytes and IsOpen = 300 costs 3. A negative int32 is sign-extended to 10 value bytes.
        size += CodedOutputStream.ComputeInt32Size(1, IsOpen);
      }
      if (HasRemainTime) {
        size += CodedOutputStream.ComputeInt32Size(2, RemainTime);
      }
      if (HasBeginTime) {
        size += CodedOutputStream.ComputeInt64Size(3, BeginTime);
      }
      if (HasEndTime) {
        size += CodedOutputStream.ComputeInt64Size(4, EndTime);
      }
      if (HasIngotType) {
        size += CodedOutputStream.ComputeInt32Size(5, IngotType);
      }
      if (HasIngotNum) {
        size += CodedOutputStream.ComputeInt32Size(6, IngotNum);
      }
      {
        // Each element gets its own tag rather than one packed block, so the cost is the sum of
        // the element varints plus one tag byte per element. Fields 7, 8 and 12 all fit in a
        // one-byte tag. Example: ids {1, 200} gives 1 + 2 value bytes plus 2 tag bytes, which is
        // 5.
        int dataSize = 0;
        foreach (int element in idsList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * ids_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in NumsList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * Nums_.Count;
      }
      if (HasPosition) {
        size += CodedOutputStream.ComputeInt32Size(9, Position);
      }
      if (HasNeedLv) {
        size += CodedOutputStream.ComputeInt32Size(10, NeedLv);
      }
      if (HasDesc) {
        // The string size covers the tag, the length prefix and the UTF-8 bytes, so Desc "abc"
        // costs 1 + 1 + 3 = 5.
        size += CodedOutputStream.ComputeStringSize(11, Desc);
      }
      {
        int dataSize = 0;
        foreach (int element in collectListList) {
          dataSize += CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * collectList_.Count;
      }
      if (HasCurCost) {
        size += CodedOutputStream.ComputeInt32Size(13, CurCost);
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(CodedOutputStream output) {
      int size = SerializedSize();
      // Writes go in field-number order, the same order SerializedSize walks.
      if (HasIsOpen) {
        output.WriteInt32(1, IsOpen);
      }
      if (HasRemainTime) {
        output.WriteInt32(2, RemainTime);
      }
      if (HasBeginTime) {
        output.WriteInt64(3, BeginTime);
      }
      if (HasEndTime) {
        output.WriteInt64(4, EndTime);
      }
      if (HasIngotType) {
        output.WriteInt32(5, IngotType);
      }
      if (HasIngotNum) {
        output.WriteInt32(6, IngotNum);
      }
      // An empty list writes nothing. Otherwise each element is written as one tagged varint,
      // which matches the per-element tag byte counted in SerializedSize.
      if (ids_.Count > 0) {
        foreach (int element in idsList) {
          output.WriteInt32(7, element);
        }
      }
      if (Nums_.Count > 0) {
        foreach (int element in NumsList) {
          output.WriteInt32(8, element);
        }
      }
      if (HasPosition) {
        output.WriteInt32(9, Position);
      }
      if (HasNeedLv) {
        output.WriteInt32(10, NeedLv);
      }
      if (HasDesc) {
        output.WriteString(11, Desc);
      }
      if (collectList_.Count > 0) {
        foreach (int element in collectListList) {
          output.WriteInt32(12, element);
        }
      }
      if (HasCurCost) {
        output.WriteInt32(13, CurCost);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input,PacketDistributed _base) {
    // Fields are read into _base rather than this. The cast throws InvalidCastException if _base
    // is a different message type.
    GCGetDiceInfoRet _this = (GCGetDiceInfoRet) _base;
      while (true) {
        // ReadTag returns 0 at the end of input, which ends the loop and returns the filled
        // instance.
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return _this;
          }
          default: {
            break;
          }
          // A tag is the field number shifted left by 3 plus the wire type, so 8 is field 1 as a
          // varint (1 << 3 | 0).
          case 8: {
            _this.IsOpen = input.ReadInt32();
            break;
          }
          case 16: {
            _this.RemainTime = input.ReadInt32();
            break;
          }
          // 24 is field 3 as a varint, read as a 64-bit value.
          case 24: {
            _this.BeginTime = input.ReadInt64();
            break;
          }
          case 32: {
            _this.EndTime = input.ReadInt64();
            break;
          }
          case 40: {
            _this.IngotType = input.ReadInt32();
            break;
          }
          case 48: {
            _this.IngotNum = input.ReadInt32();
            break;
          }
          // 56 is field 7. Each tag carries one element, appended in arrival order.
          case 56: {
            _this.AddIds(input.ReadInt32());
            break;
          }
          case 64: {
            _this.AddNums(input.ReadInt32());
            break;
          }
          case 72: {
            _this.Position = input.ReadInt32();
            break;
          }
          case 80: {
            _this.NeedLv = input.ReadInt32();
            break;
          }
          // 90 is field 11 with wire type 2 (11 << 3 | 2), a length-prefixed string.
          case 90: {
            _this.Desc = input.ReadString();
            break;
          }
          // 96 is field 12, and each occurrence appends one element to collectList.
          case 96: {
            _this.AddCollectList(input.ReadInt32());
            break;
          }
          case 104: {
            _this.CurCost = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// No field is required and there are no sub-messages to check, so every instance reports
    /// itself initialized.
    /// </summary>
    public override bool IsInitialized() {
      return true;
    }
  }
}
