/*
 * Message with four optional int32 scalars (fields 1 to 4) and two repeated fields: int32 wingId
 * (field 5) and int64 activeTime (field 6). Scalars follow the has-flag pattern, while each
 * repeated list is backed by a PopsicleList that callers append to with AddWingId or AddActiveTime
 * and read through read-only views. Repeated elements are encoded unpacked, one tag per element,
 * and SerializedSize counts them the same way WriteTo writes them.
 */
namespace selnero.message {
  using System;
  using System.Collections.Generic;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class Msg_WingInfo : PacketDistributed
  {
  public const int wingShowIdFieldNumber = 1;
  private bool hasWingShowId;
  public const int wingLevelFieldNumber = 2;
  private bool hasWingLevel;
  public const int wingExpFieldNumber = 3;
  private bool hasWingExp;
  public const int wingCountFieldNumber = 4;
  private bool hasWingCount;
  /// <summary>
  /// The two repeated fields have no has-flag; an empty list simply adds no bytes.
  /// </summary>
  public const int wingIdFieldNumber = 5;
  public const int activeTimeFieldNumber = 6;

  public bool HasWingShowId {
    get { return hasWingShowId; }
  }
  public int WingShowId{
    get { return wingShowId_; }
    set { SetWingShowId(value); }
  }
  public void SetWingShowId(int value) {
    hasWingShowId = true;
    wingShowId_ = value;
  }

  public bool HasWingLevel {
    get { return hasWingLevel; }
  }
  public int WingLevel{
    get { return wingLevel_; }
    set { SetWingLevel(value); }
  }
  public void SetWingLevel(int value) {
    hasWingLevel = true;
    wingLevel_ = value;
  }

  public bool HasWingExp {
    get { return hasWingExp; }
  }
  public int WingExp{
    get { return wingExp_; }
    set { SetWingExp(value); }
  }
  public void SetWingExp(int value) {
    hasWingExp = true;
    wingExp_ = value;
  }

  public bool HasWingCount {
    get { return hasWingCount; }
  }
  public int WingCount{
    get { return wingCount_; }
    set { SetWingCount(value); }
  }
  public void SetWingCount(int value) {
    hasWingCount = true;
    wingCount_ = value;
  }
  /// <summary>
  /// Returns a read-only wrapper from Lists.AsReadOnly, so callers must use AddWingId to change the
  /// contents.
  /// </summary>
  public IList<int> wingIdList {
    get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(wingId_); }
  }
  public int wingIdCount {
    get { return wingId_.Count; }
  }
  /// <summary>
  /// index must be between 0 and wingIdCount - 1.
  /// </summary>
  public int GetWingId(int index) {
    return wingId_[index];
  }
  /// <summary>
  /// Appends without checking for duplicates; MergeFrom calls this once per tag 40 it reads.
  /// </summary>
  public void AddWingId(int value) {
    wingId_.Add(value);
  }

  public IList<long> activeTimeList {
    get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(activeTime_); }
  }
  public int activeTimeCount {
    get { return activeTime_.Count; }
  }
  public long GetActiveTime(int index) {
    return activeTime_[index];
  }
  public void AddActiveTime(long value) {
    activeTime_.Add(value);
  }

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasWingShowId) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, WingShowId);
    }
    if (HasWingLevel) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, WingLevel);
    }
    if (HasWingExp) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, WingExp);
    }
    if (HasWingCount) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, WingCount);
    }
    {
      // Element bytes are summed without tags, then 1 tag byte per element is added because fields
      // 5 and 6 fit a one-byte tag. Example: wingIds {1, 300} give 1 + 2 = 3 data bytes plus 2 tag
      // bytes, so 5.
      int dataSize = 0;
      foreach (int element in wingIdList) {
        dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
      }
      size += dataSize;
      size += 1 * wingId_.Count;
    }
    {
      int dataSize = 0;
      // Each activeTime element counts its own varint length; a negative value takes 10 bytes.
      foreach (long element in activeTimeList) {
        dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64SizeNoTag(element);
      }
      size += dataSize;
      size += 1 * activeTime_.Count;
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    if (HasWingShowId) {
      output.WriteInt32(1, WingShowId);
    }
    if (HasWingLevel) {
      output.WriteInt32(2, WingLevel);
    }
    if (HasWingExp) {
      output.WriteInt32(3, WingExp);
    }
    if (HasWingCount) {
      output.WriteInt32(4, WingCount);
    }
    // Each element gets its own tag (unpacked encoding), which is why the size above adds one tag
    // byte per element.
    if (wingId_.Count > 0) {
      foreach (int element in wingIdList) {
        output.WriteInt32(5, element);
      }
    }
    if (activeTime_.Count > 0) {
      foreach (long element in activeTimeList) {
        output.WriteInt64(6, element);
      }
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    Msg_WingInfo _current__ = (Msg_WingInfo)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        case 8: {
          _current__.WingShowId = input.ReadInt32();
          break;
        }
        case 16: {
          _current__.WingLevel = input.ReadInt32();
          break;
        }
        case 24: {
          _current__.WingExp = input.ReadInt32();
          break;
        }
        case 32: {
          _current__.WingCount = input.ReadInt32();
          break;
        }
        // Each tag 40 (field 5, varint) appends one value, so repeated entries accumulate in
        // arrival order instead of overwriting.
        case 40: {
          _current__.AddWingId(input.ReadInt32());
          break;
        }
        case 48: {
          _current__.AddActiveTime(input.ReadInt64());
          break;
        }
      }
    }
  }

  public override bool IsInitialized() {
    return true;
  }   
  
  private int wingShowId_ = 0;
  private int wingLevel_ = 0;
  private int wingExp_ = 0;
  private int wingCount_ = 0;
  /// <summary>
  /// Backing list for field 5; exposed only through wingIdList, wingIdCount, GetWingId and
  /// AddWingId.
  /// </summary>
  private Google.ProtocolBuffers.Collections.PopsicleList<int> wingId_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
  private Google.ProtocolBuffers.Collections.PopsicleList<long> activeTime_ = new Google.ProtocolBuffers.Collections.PopsicleList<long>();


  private int memoizedSerializedSize = -1;
  }
  
}
