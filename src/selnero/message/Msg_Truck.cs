/*
 * Message with an int32 TruckId (field 1), an int64 GangId (field 2) and a nested Msg_Pos Position
 * (field 3). The two scalars are encoded only when their has-flags are set, but Position is always
 * sized and written as a length-delimited sub-message, relying on position_ starting as a new
 * Msg_Pos. WriteTo uses the nested SerializedSize for the length prefix, and MergeFrom parses tag
 * 26 into a fresh Msg_Pos.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class Msg_Truck : PacketDistributed
  {
  public const int truckIdFieldNumber = 1;
  private bool hasTruckId;
  public const int gangIdFieldNumber = 2;
  private bool hasGangId;
  public const int positionFieldNumber = 3;
  private bool hasPosition;

  public bool HasTruckId {
    get { return hasTruckId; }
  }
  public int TruckId{
    get { return truckId_; }
    set { SetTruckId(value); }
  }
  public void SetTruckId(int value) {
    hasTruckId = true;
    truckId_ = value;
  }

  public bool HasGangId {
    get { return hasGangId; }
  }
  public long GangId{
    get { return gangId_; }
    set { SetGangId(value); }
  }
  public void SetGangId(long value) {
    hasGangId = true;
    gangId_ = value;
  }

  public bool HasPosition {
    get { return hasPosition; }
  }
  public global::selnero.message.Msg_Pos Position{
    get { return position_; }
    set { SetPosition(value); }
  }
  /// <summary>
  /// Sets hasPosition, which only IsInitialized consults; encoding of Position does not depend on
  /// it.
  /// </summary>
  public void SetPosition(global::selnero.message.Msg_Pos value) {
    hasPosition = true;
    position_ = value;
  }

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasTruckId) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, TruckId);
    }
    if (HasGangId) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(2, GangId);
    }
    
      // Field 3 costs 1 tag byte, a varint length and the body: a 4-byte Position gives 1 + 1 + 4
      // = 6 bytes.
      int posMsgSize = Position.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(3)
           + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)posMsgSize)
           + posMsgSize;
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    if (HasTruckId) {
      output.WriteInt32(1, TruckId);
    }
    if (HasGangId) {
      output.WriteInt64(2, GangId);
    }
    // Length-delimited wire type: tag, then the nested size as a varint, then the nested bytes,
    // matching the sum in SerializedSize.
    output.WriteTag(3, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
    output.WriteRawVarint32((uint)Position.SerializedSize());
    Position.WriteTo(output);
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    Msg_Truck _current__ = (Msg_Truck)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        case 8: {
          _current__.TruckId = input.ReadInt32();
          break;
        }
        case 16: {
          _current__.GangId = input.ReadInt64();
          break;
        }
        // Tag 26 is field 3 with wire type 2 (3 << 3 | 2); each occurrence replaces Position with
        // a newly parsed object rather than merging into the old one.
        case 26: {
          global::selnero.message.Msg_Pos subMessage = new global::selnero.message.Msg_Pos();
          input.ReadMessage(subMessage);
          _current__.Position = subMessage;
          break;
        }
      }
    }
  }

  public override bool IsInitialized() {
    // The nested check runs only when Position was set through the property, setter or parsing.
    if (HasPosition) {
      if (!Position.IsInitialized()) return false;
    }
    return true;
  }   
  
  private int truckId_ = 0;
  private long gangId_ = 0;
  private global::selnero.message.Msg_Pos position_ = new global::selnero.message.Msg_Pos();


  private int memoizedSerializedSize = -1;
  }
  
}
