/*
 * Request packet with no fields; SerializedSize yields 0, WriteTo adds no bytes, and MergeFrom
 * returns its argument once the input is exhausted.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class CGAskBagTreasure : PacketDistributed
  {

  /// <summary>
  /// -1 in memoizedSerializedSize marks the size as not yet computed; after the first call the
  /// cached 0 is returned directly.
  /// </summary>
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
    CGAskBagTreasure _current__ = (CGAskBagTreasure)_base;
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
