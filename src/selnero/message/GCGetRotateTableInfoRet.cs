/*
 * Carries sixteen protocol buffer fields: eleven optional int32 values and one optional string,
 * each paired with a presence flag, plus three repeated int32 lists and one repeated list of
 * nested Msg_RotateResult messages. Setters and Add methods fill the object, SerializedSize
 * computes and caches the encoded length, and WriteTo emits the present fields in field-number
 * order using the same rules the size pass counts. MergeFrom walks an input stream tag by tag and
 * fills an existing instance handed in as its base, so decoding writes into a caller-supplied
 * object rather than creating one. SerializedSize and WriteTo share the cached size, so all fields
 * must be in place before either is first called.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace selnero.message
{
   #region Messages
  /// <summary>
  /// Scalar fields follow one pattern: a FieldNumber constant, a has-flag that starts false, a
  /// backing value defaulting to 0 or empty, and a property whose setter routes through SetX, so
  /// assigning any value, even the default, marks the field present and gets it written.
  /// </summary>
  [global::System.Serializable]
  public class GCGetRotateTableInfoRet : PacketDistributed {
    /// <summary>
    /// These constants are not used by SerializedSize, WriteTo or MergeFrom, which spell out field
    /// numbers and tags literally, so renumbering a field means changing all of those places
    /// together.
    /// </summary>
    public const int isActOpenFieldNumber = 1;
    /// <summary>
    /// Only SetIsActOpen turns this on and nothing in the class clears it, so once set the field is
    /// serialized even when its value is 0.
    /// </summary>
    private bool hasIsActOpen;
    private int isActOpen_ = 0;
    public bool HasIsActOpen {
      get { return hasIsActOpen; }
    }
    /// <summary>
    /// Returns 0 when the field was never set; HasIsActOpen is the only way to tell an absent field
    /// from an explicit 0.
    /// </summary>
    public int IsActOpen {
      get { return isActOpen_; }
      set { SetIsActOpen(value); }
    }
    public void SetIsActOpen(int value) {
      hasIsActOpen = true;
      isActOpen_ = value;
    }

    public const int isTableOpenFieldNumber = 2;
    private bool hasIsTableOpen;
    private int isTableOpen_ = 0;
    public bool HasIsTableOpen {
      get { return hasIsTableOpen; }
    }
    public int IsTableOpen {
      get { return isTableOpen_; }
      set { SetIsTableOpen(value); }
    }
    public void SetIsTableOpen(int value) {
      hasIsTableOpen = true;
      isTableOpen_ = value;
    }

    public const int timeFieldNumber = 3;
    private bool hasTime;
    private int time_ = 0;
    public bool HasTime {
      get { return hasTime; }
    }
    public int Time {
      get { return time_; }
      set { SetTime(value); }
    }
    public void SetTime(int value) {
      hasTime = true;
      time_ = value;
    }

    public const int remainTimesFieldNumber = 4;
    private bool hasRemainTimes;
    private int remainTimes_ = 0;
    public bool HasRemainTimes {
      get { return hasRemainTimes; }
    }
    public int RemainTimes {
      get { return remainTimes_; }
      set { SetRemainTimes(value); }
    }
    public void SetRemainTimes(int value) {
      hasRemainTimes = true;
      remainTimes_ = value;
    }

    public const int totalTimesFieldNumber = 5;
    private bool hasTotalTimes;
    private int totalTimes_ = 0;
    public bool HasTotalTimes {
      get { return hasTotalTimes; }
    }
    public int TotalTimes {
      get { return totalTimes_; }
      set { SetTotalTimes(value); }
    }
    public void SetTotalTimes(int value) {
      hasTotalTimes = true;
      totalTimes_ = value;
    }

    public const int opemTimeFieldNumber = 6;
    private bool hasOpemTime;
    private int opemTime_ = 0;
    public bool HasOpemTime {
      get { return hasOpemTime; }
    }
    public int OpemTime {
      get { return opemTime_; }
      set { SetOpemTime(value); }
    }
    public void SetOpemTime(int value) {
      hasOpemTime = true;
      opemTime_ = value;
    }

    public const int itemIdsFieldNumber = 7;
    /// <summary>
    /// Repeated field 7 lives in a PopsicleList; callers see it only through the read-only
    /// itemIdsList view and append through AddItemIds, and elements keep arrival order, which is
    /// the order WriteTo emits them in.
    /// </summary>
    private PopsicleList<int> itemIds_ = new PopsicleList<int>();
    public scg::IList<int> itemIdsList {
      get { return pbc::Lists.AsReadOnly(itemIds_); }
    }
    public int itemIdsCount {
      get { return itemIds_.Count; }
    }
    /// <summary>
    /// index must lie between 0 and itemIdsCount - 1.
    /// </summary>
    public int GetItemIds(int index) {
      return itemIds_[index];
    }
    public void AddItemIds(int value) {
      itemIds_.Add(value);
    }

    public const int itemCountsFieldNumber = 8;
    /// <summary>
    /// Stored independently of itemIds_; no check here keeps the two counts equal.
    /// </summary>
    private PopsicleList<int> itemCounts_ = new PopsicleList<int>();
    public scg::IList<int> itemCountsList {
      get { return pbc::Lists.AsReadOnly(itemCounts_); }
    }
    public int itemCountsCount {
      get { return itemCounts_.Count; }
    }
    public int GetItemCounts(int index) {
      return itemCounts_[index];
    }
    public void AddItemCounts(int value) {
      itemCounts_.Add(value);
    }

    public const int openIngotTypeFieldNumber = 9;
    private bool hasOpenIngotType;
    private int openIngotType_ = 0;
    public bool HasOpenIngotType {
      get { return hasOpenIngotType; }
    }
    public int OpenIngotType {
      get { return openIngotType_; }
      set { SetOpenIngotType(value); }
    }
    public void SetOpenIngotType(int value) {
      hasOpenIngotType = true;
      openIngotType_ = value;
    }

    public const int openIngotCountFieldNumber = 10;
    private bool hasOpenIngotCount;
    private int openIngotCount_ = 0;
    public bool HasOpenIngotCount {
      get { return hasOpenIngotCount; }
    }
    public int OpenIngotCount {
      get { return openIngotCount_; }
      set { SetOpenIngotCount(value); }
    }
    public void SetOpenIngotCount(int value) {
      hasOpenIngotCount = true;
      openIngotCount_ = value;
    }

    public const int randIngotTypeFieldNumber = 11;
    private bool hasRandIngotType;
    private int randIngotType_ = 0;
    public bool HasRandIngotType {
      get { return hasRandIngotType; }
    }
    public int RandIngotType {
      get { return randIngotType_; }
      set { SetRandIngotType(value); }
    }
    public void SetRandIngotType(int value) {
      hasRandIngotType = true;
      randIngotType_ = value;
    }

    public const int randIngotCountFieldNumber = 12;
    private bool hasRandIngotCount;
    private int randIngotCount_ = 0;
    public bool HasRandIngotCount {
      get { return hasRandIngotCount; }
    }
    public int RandIngotCount {
      get { return randIngotCount_; }
      set { SetRandIngotCount(value); }
    }
    public void SetRandIngotCount(int value) {
      hasRandIngotCount = true;
      randIngotCount_ = value;
    }

    public const int specialItemFieldNumber = 13;
    private bool hasSpecialItem;
    private int specialItem_ = 0;
    public bool HasSpecialItem {
      get { return hasSpecialItem; }
    }
    public int SpecialItem {
      get { return specialItem_; }
      set { SetSpecialItem(value); }
    }
    public void SetSpecialItem(int value) {
      hasSpecialItem = true;
      specialItem_ = value;
    }

    public const int descFieldNumber = 14;
    private bool hasDesc;
    /// <summary>
    /// Defaults to an empty string; HasDesc, not the text, tells whether field 14 was set or
    /// received.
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

    public const int rotateInfosFieldNumber = 15;
    /// <summary>
    /// Nested messages are stored as added, and their sizes are folded into this object's cached
    /// size on the first SerializedSize call, so they need to be complete before then.
    /// </summary>
    private PopsicleList<global::selnero.message.Msg_RotateResult> rotateInfos_ = new PopsicleList<global::selnero.message.Msg_RotateResult>();
    public scg::IList<global::selnero.message.Msg_RotateResult> rotateInfosList {
      get { return pbc::Lists.AsReadOnly(rotateInfos_); }
    }
    public int rotateInfosCount {
      get { return rotateInfos_.Count; }
    }
    public global::selnero.message.Msg_RotateResult GetRotateInfos(int index) {
      return rotateInfos_[index];
    }
    public void AddRotateInfos(global::selnero.message.Msg_RotateResult value) {
      rotateInfos_.Add(value);
    }

    public const int itemListFieldNumber = 16;
    private PopsicleList<int> itemList_ = new PopsicleList<int>();
    public scg::IList<int> itemListList {
      get { return pbc::Lists.AsReadOnly(itemList_); }
    }
    public int itemListCount {
      get { return itemList_.Count; }
    }
    public int GetItemList(int index) {
      return itemList_[index];
    }
    public void AddItemList(int value) {
      itemList_.Add(value);
    }
    
    /// <summary>
    /// -1 means not yet computed; any other value is returned as is by SerializedSize, and no
    /// setter or Add method resets it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Each present scalar adds a one-byte tag plus its varint: IsActOpen = 1 costs 2 bytes,
      // while a negative value costs 11 because int32 varints are sign-extended to ten bytes.
      if (HasIsActOpen) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, IsActOpen);
      }
      if (HasIsTableOpen) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, IsTableOpen);
      }
      if (HasTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Time);
      }
      if (HasRemainTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, RemainTimes);
      }
      if (HasTotalTimes) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, TotalTimes);
      }
      if (HasOpemTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, OpemTime);
      }
      {
        // Field 7 is written unpacked, so each element carries its own one-byte tag: ids 5 and 300
        // give dataSize 1 + 2 = 3 plus 2 tag bytes, 5 in all, and an empty list adds nothing.
        int dataSize = 0;
        foreach (int element in itemIdsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * itemIds_.Count;
      }
      {
        // Same unpacked layout for field 8: varint bytes per element plus one tag byte each.
        int dataSize = 0;
        foreach (int element in itemCountsList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * itemCounts_.Count;
      }
      if (HasOpenIngotType) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, OpenIngotType);
      }
      if (HasOpenIngotCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, OpenIngotCount);
      }
      if (HasRandIngotType) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, RandIngotType);
      }
      if (HasRandIngotCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, RandIngotCount);
      }
      if (HasSpecialItem) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, SpecialItem);
      }
      if (HasDesc) {
        // A string costs its tag byte, a varint of its UTF-8 byte length, then the bytes, so "abc"
        // adds 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeStringSize(14, Desc);
      }
      // Each nested message is framed as tag 15, a varint length and the body: a 5-byte nested
      // message adds 1 + 1 + 5 = 7.
      foreach (global::selnero.message.Msg_RotateResult element in rotateInfosList) {
        int msgSize = element.SerializedSize();
        size += pb::CodedOutputStream.ComputeTagSize(15) +
            pb::CodedOutputStream.ComputeRawVarint32Size((uint) msgSize) +
            msgSize;
      }
      {
        int dataSize = 0;
        foreach (int element in itemListList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Field 16 is the first whose tag, 16 << 3 = 128, needs two varint bytes, so every element
        // costs 2 tag bytes: three elements of value 1 add 3 + 6 = 9.
        size += 2 * itemList_.Count;
      }
      memoizedSerializedSize = size;
      return size;
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      // Fills the size cache before any bytes are written.
      int size = SerializedSize();
      if (HasIsActOpen) {
        output.WriteInt32(1, IsActOpen);
      }
      if (HasIsTableOpen) {
        output.WriteInt32(2, IsTableOpen);
      }
      if (HasTime) {
        output.WriteInt32(3, Time);
      }
      if (HasRemainTimes) {
        output.WriteInt32(4, RemainTimes);
      }
      if (HasTotalTimes) {
        output.WriteInt32(5, TotalTimes);
      }
      if (HasOpemTime) {
        output.WriteInt32(6, OpemTime);
      }
      // The Count check only skips an empty loop; each element goes out as its own tag-7 varint,
      // matching the unpacked layout counted in SerializedSize.
      if (itemIds_.Count > 0) {
        foreach (int element in itemIdsList) {
          output.WriteInt32(7, element);
        }
      }
      if (itemCounts_.Count > 0) {
        foreach (int element in itemCountsList) {
          output.WriteInt32(8, element);
        }
      }
      if (HasOpenIngotType) {
        output.WriteInt32(9, OpenIngotType);
      }
      if (HasOpenIngotCount) {
        output.WriteInt32(10, OpenIngotCount);
      }
      if (HasRandIngotType) {
        output.WriteInt32(11, RandIngotType);
      }
      if (HasRandIngotCount) {
        output.WriteInt32(12, RandIngotCount);
      }
      if (HasSpecialItem) {
        output.WriteInt32(13, SpecialItem);
      }
      if (HasDesc) {
        output.WriteString(14, Desc);
      }
      // The length prefix comes from the nested message's SerializedSize and has to precede its
      // body so a reader knows where that nested message ends.
      foreach (global::selnero.message.Msg_RotateResult element in rotateInfosList) {
        output.WriteTag(15, pb::WireFormat.WireType.LengthDelimited);
        output.WriteRawVarint32((uint) element.SerializedSize());
        element.WriteTo(output);
      }
      if (itemList_.Count > 0) {
        foreach (int element in itemListList) {
          output.WriteInt32(16, element);
        }
      }
    }

    /// <summary>
    /// _base must be a GCGetRotateTableInfoRet or the cast throws InvalidCastException; fields are
    /// merged into it and that same instance is returned once ReadTag yields 0 at the end of input.
    /// Scalars read later overwrite earlier ones, and repeated values are appended to whatever the
    /// lists already hold.
    /// </summary>
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
      GCGetRotateTableInfoRet result_ = (GCGetRotateTableInfoRet)_base;
      while (true) {
        uint tag = input.ReadTag();
        switch (tag) {
          case 0: {
            return result_;
          }
          default: {
            break;
          }
          // Case labels are whole tags, the field number shifted left by three ORed with the wire
          // type: 8 is field 1 as a varint (1 << 3 | 0).
          case 8: {
            result_.IsActOpen = input.ReadInt32();
            break;
          }
          case 16: {
            result_.IsTableOpen = input.ReadInt32();
            break;
          }
          case 24: {
            result_.Time = input.ReadInt32();
            break;
          }
          case 32: {
            result_.RemainTimes = input.ReadInt32();
            break;
          }
          case 40: {
            result_.TotalTimes = input.ReadInt32();
            break;
          }
          case 48: {
            result_.OpemTime = input.ReadInt32();
            break;
          }
          case 56: {
            result_.AddItemIds(input.ReadInt32());
            break;
          }
          case 64: {
            result_.AddItemCounts(input.ReadInt32());
            break;
          }
          case 72: {
            result_.OpenIngotType = input.ReadInt32();
            break;
          }
          case 80: {
            result_.OpenIngotCount = input.ReadInt32();
            break;
          }
          case 88: {
            result_.RandIngotType = input.ReadInt32();
            break;
          }
          case 96: {
            result_.RandIngotCount = input.ReadInt32();
            break;
          }
          case 104: {
            result_.SpecialItem = input.ReadInt32();
            break;
          }
          // 114 is field 14 with wire type 2 (14 << 3 | 2), the length-delimited form used for
          // strings.
          case 114: {
            result_.Desc = input.ReadString();
            break;
          }
          case 122: {
            // Each length-delimited entry for field 15 is read into its own new Msg_RotateResult,
            // so separate entries stay separate list items.
            global::selnero.message.Msg_RotateResult subBuilder = new global::selnero.message.Msg_RotateResult();
            input.ReadMessage(subBuilder);
            result_.AddRotateInfos(subBuilder);
            break;
          }
          // 128 is field 16 as a varint; it arrives as two bytes, but ReadTag returns the decoded
          // value.
          case 128: {
            result_.AddItemList(input.ReadInt32());
            break;
          }
        }
      }
    }

    /// <summary>
    /// Only the nested list is checked; the scalars and int lists have nothing required, so the
    /// result rests on each Msg_RotateResult alone.
    /// </summary>
    public override bool IsInitialized() {
      foreach (global::selnero.message.Msg_RotateResult element in rotateInfosList)
        if (!element.IsInitialized()) return false;
      return true;
    }
    
  }
  #endregion
}
