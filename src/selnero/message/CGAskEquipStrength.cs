/*
 * Field-less request packet whose serialized body is zero bytes long; WriteTo writes nothing and
 * MergeFrom only waits for the 0 tag that ends the input.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class CGAskEquipStrength : PacketDistributed
  {

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    // Throws InvalidCastException unless _base is a CGAskEquipStrength; no fields are set on it
    // before it is returned.
    CGAskEquipStrength _current__ = (CGAskEquipStrength)_base;
    while (true) {
      uint tag = input.ReadTag();
      if(tag == 0) {
        return _current__;
      }
    }
  }

  public override bool IsInitialized() {
    return true;
  }   
  

  private int memoizedSerializedSize = -1;
  }
  
}
