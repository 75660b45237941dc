/*
 * Wraps one optional int32, GangTreePoint, as field 1 and converts it to and from protocol buffer
 * wire format. SetGangTreePoint marks the field present; SerializedSize and WriteTo include it
 * only then, so an instance never set encodes as zero bytes. MergeFrom writes the decoded value
 * into the _base instance and returns it.
 */
using System;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using Lanvafen.Network;

namespace selnero.message {
  [global::System.Serializable]
  public class GCCurrentGangTreePoint : PacketDistributed {
    private bool hasGangTreePoint;
    public const int gangTreePointFieldNumber = 1;
    private int gangTreePoint_ = 0;
    public bool HasGangTreePoint {
      get { return hasGangTreePoint; }
    }
    public int GangTreePoint {
      get { return gangTreePoint_; }
      set { SetGangTreePoint(value); }
    }
    public void SetGangTreePoint(int value) {
      hasGangTreePoint = true;
      gangTreePoint_ = value;
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (HasGangTreePoint) {
        // A value of 200 needs a 2-byte varint, so the field costs 1 + 2 = 3 bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(1, GangTreePoint);
      }
      memoizedSerializedSize = size;
      return size;
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      int size = SerializedSize();
      if (HasGangTreePoint) {
        output.WriteInt32(1, GangTreePoint);
      }
    }
    
    public override PacketDistributed MergeFrom(pb::CodedInputStream input, PacketDistributed _base) {
    GCCurrentGangTreePoint _this = (GCCurrentGangTreePoint)_base;
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tag 8 is field 1 with wire type 0; if the tag appears more than once, each read
          // overwrites the value and the last one wins.
          case 8: {
            _this.GangTreePoint = input.ReadInt32();
            break;
          }
        }
      }
      return _this;
    }
    
    public override bool IsInitialized() {
      return true;
    }
  }
  
}
