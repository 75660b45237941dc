/*
 * Field-less request packet: it has an empty encoding, so SerializedSize caches 0, WriteTo emits
 * nothing, and MergeFrom stops at the 0 end tag.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class CGAskXunXian : PacketDistributed
  {

  /// <summary>
  /// memoizedSerializedSize starts at -1 to mean not computed; once 0 is stored, this early return
  /// serves every later call.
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
    CGAskXunXian _current__ = (CGAskXunXian)_base;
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
