/*
 * Message with six optional scalar fields numbered 1 to 6: an int64 ItemId and five int32 values
 * (TemplateId, State, Exp, Pos, ByXunXian). Each field has a has-flag that its setter raises, and
 * SerializedSize and WriteTo both skip fields whose flag is clear. MergeFrom maps varint tags 8
 * through 48 back onto the setters, so each parsed field is marked present.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class Msg_TreasureData : PacketDistributed
  {
  /// <summary>
  /// Each field-number constant matches the number passed to the Compute and Write calls and the
  /// tag in MergeFrom (number &lt;&lt; 3).
  /// </summary>
  public const int itemIdFieldNumber = 1;
  private bool hasItemId;
  public const int templateIdFieldNumber = 2;
  private bool hasTemplateId;
  public const int stateFieldNumber = 3;
  private bool hasState;
  public const int expFieldNumber = 4;
  private bool hasExp;
  public const int posFieldNumber = 5;
  private bool hasPos;
  public const int byXunXianFieldNumber = 6;
  private bool hasByXunXian;

  public bool HasItemId {
    get { return hasItemId; }
  }
  public long ItemId{
    get { return itemId_; }
    set { SetItemId(value); }
  }
  /// <summary>
  /// Assigning through ItemId or SetItemId marks the field present even when the value is 0; no
  /// member in this class clears a flag.
  /// </summary>
  public void SetItemId(long value) {
    hasItemId = true;
    itemId_ = value;
  }

  public bool HasTemplateId {
    get { return hasTemplateId; }
  }
  public int TemplateId{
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
  public int State{
    get { return state_; }
    set { SetState(value); }
  }
  public void SetState(int value) {
    hasState = true;
    state_ = value;
  }

  public bool HasExp {
    get { return hasExp; }
  }
  public int Exp{
    get { return exp_; }
    set { SetExp(value); }
  }
  public void SetExp(int value) {
    hasExp = true;
    exp_ = value;
  }

  public bool HasPos {
    get { return hasPos; }
  }
  public int Pos{
    get { return pos_; }
    set { SetPos(value); }
  }
  public void SetPos(int value) {
    hasPos = true;
    pos_ = value;
  }

  public bool HasByXunXian {
    get { return hasByXunXian; }
  }
  public int ByXunXian{
    get { return byXunXian_; }
    set { SetByXunXian(value); }
  }
  public void SetByXunXian(int value) {
    hasByXunXian = true;
    byXunXian_ = value;
  }

  /// <summary>
  /// Cached after the first call; -1 means not yet computed.
  /// </summary>
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    // Example: with only ItemId = 1 and State = 2 set, each costs 2 bytes (tag + 1-byte varint),
    // total 4.
    if (HasItemId) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, ItemId);
    }
    if (HasTemplateId) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, TemplateId);
    }
    if (HasState) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(3, State);
    }
    if (HasExp) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(4, Exp);
    }
    if (HasPos) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(5, Pos);
    }
    if (HasByXunXian) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(6, ByXunXian);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    // Fields are written in field-number order using the same has-flags as SerializedSize, so the
    // byte count matches the cached size.
    if (HasItemId) {
      output.WriteInt64(1, ItemId);
    }
    if (HasTemplateId) {
      output.WriteInt32(2, TemplateId);
    }
    if (HasState) {
      output.WriteInt32(3, State);
    }
    if (HasExp) {
      output.WriteInt32(4, Exp);
    }
    if (HasPos) {
      output.WriteInt32(5, Pos);
    }
    if (HasByXunXian) {
      output.WriteInt32(6, ByXunXian);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    Msg_TreasureData _current__ = (Msg_TreasureData)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        // Tags are field number times 8 with wire type 0: 8 is ItemId, 16 TemplateId, 24 State, 32
        // Exp, 40 Pos, 48 ByXunXian.
        case 8: {
          _current__.ItemId = input.ReadInt64();
          break;
        }
        case 16: {
          _current__.TemplateId = input.ReadInt32();
          break;
        }
        case 24: {
          _current__.State = input.ReadInt32();
          break;
        }
        case 32: {
          _current__.Exp = input.ReadInt32();
          break;
        }
        case 40: {
          _current__.Pos = input.ReadInt32();
          break;
        }
        case 48: {
          _current__.ByXunXian = input.ReadInt32();
          break;
        }
      }
    }
  }

  /// <summary>
  /// No field is required, so a message with no flags set still reports itself initialized.
  /// </summary>
  public override bool IsInitialized() {
    return true;
  }   
  
  private long itemId_ = 0;
  private int templateId_ = 0;
  private int state_ = 0;
  private int exp_ = 0;
  private int pos_ = 0;
  private int byXunXian_ = 0;


  private int memoizedSerializedSize = -1;
  }
  
}
