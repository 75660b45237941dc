/*
 * Request packet that carries no fields: it encodes to zero bytes, WriteTo emits nothing, and
 * MergeFrom only consumes tags until the input ends.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class CGAskAdvanceXunXian : PacketDistributed
  {

  /// <summary>
  /// The result is cached in memoizedSerializedSize, where -1 means not yet computed; with no
  /// fields it is always 0.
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
    CGAskAdvanceXunXian _current__ = (CGAskAdvanceXunXian)_base;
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
