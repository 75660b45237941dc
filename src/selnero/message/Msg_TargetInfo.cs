/*
 * Message with two optional int32 fields, ToId (field 1) and ToType (field 2), each with a
 * has-flag raised by its setter. SerializedSize and WriteTo include only fields whose flag is set,
 * in field-number order, and MergeFrom sets them from varint tags 8 and 16.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class Msg_TargetInfo : PacketDistributed
  {
  public const int toIdFieldNumber = 1;
  private bool hasToId;
  public const int toTypeFieldNumber = 2;
  private bool hasToType;

  public bool HasToId {
    get { return hasToId; }
  }
  public int ToId{
    get { return toId_; }
    set { SetToId(value); }
  }
  /// <summary>
  /// Setting any value, even 0, marks the field present, so it is then encoded.
  /// </summary>
  public void SetToId(int value) {
    hasToId = true;
    toId_ = value;
  }

  public bool HasToType {
    get { return hasToType; }
  }
  public int ToType{
    get { return toType_; }
    set { SetToType(value); }
  }
  public void SetToType(int value) {
    hasToType = true;
    toType_ = value;
  }

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasToId) {
      // Tag byte plus varint value: ToId = 5 costs 1 + 1 = 2 bytes, while a negative int32 is
      // sign-extended to a 10-byte varint.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, ToId);
    }
    if (HasToType) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(2, ToType);
    }
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    if (HasToId) {
      output.WriteInt32(1, ToId);
    }
    if (HasToType) {
      output.WriteInt32(2, ToType);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    Msg_TargetInfo _current__ = (Msg_TargetInfo)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        case 8: {
          // Tag 8 is field 1 with wire type 0 (1 << 3); tag 16 below is field 2.
          _current__.ToId = input.ReadInt32();
          break;
        }
        case 16: {
          _current__.ToType = input.ReadInt32();
          break;
        }
      }
    }
  }

  public override bool IsInitialized() {
    return true;
  }   
  
  private int toId_ = 0;
  private int toType_ = 0;


  private int memoizedSerializedSize = -1;
  }
  
}
