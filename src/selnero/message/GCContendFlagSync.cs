/*
 * Packet carrying a repeated Msg_ManorFlag sub-message list as protobuf field 1. Entries are
 * appended with AddSync or by MergeFrom and exposed through a read-only view. Each is written as
 * its own tag, length prefix and body in list order, and IsInitialized passes only when every
 * entry does.
 */
#pragma warning disable 1591, 0612
using System.Collections.Generic;
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCContendFlagSync : PacketDistributed {
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int syncFieldNumber = 1;
  #endregion

  #region Fields
/// <summary>
/// Backing list for field 1; syncList wraps it read-only, so AddSync is how entries are added here.
/// </summary>
private Google.ProtocolBuffers.Collections.PopsicleList<Msg_ManorFlag> sync_ = new Google.ProtocolBuffers.Collections.PopsicleList<Msg_ManorFlag>();
  #endregion
  
  public System.Collections.Generic.IList<Msg_ManorFlag> syncList {
    get {
      return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(sync_);
    }
  }
  public int syncCount {
    get { return sync_.Count; }
  }
  public Msg_ManorFlag GetSync(int index) {
    return sync_[index];
  }
  public void AddSync(Msg_ManorFlag value) {
    sync_.Add(value);
  }
    
  /// <summary>
  /// Cached after the first computation, so add all entries before sizing or writing.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    foreach (Msg_ManorFlag element in syncList) {
      int msgSize = element.SerializedSize();
      // Each entry costs 1 tag byte, a length varint and its body. Two entries of 4 and 10 bytes
      // add (1 + 1 + 4) + (1 + 1 + 10) = 18.
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    foreach (Msg_ManorFlag element in syncList) {
      output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)element.SerializedSize());
      element.WriteTo(output);
    }
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    GCContendFlagSync tmpHandler = (GCContendFlagSync)_base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        // Each field-1 occurrence becomes a new list entry, preserving stream order.
        case 10: {
          Msg_ManorFlag element = new Msg_ManorFlag();
          input.ReadMessage(element);
          tmpHandler.AddSync(element);
          break;
        }
      }
    }
  }

  
  /// <summary>
  /// An empty list reports true.
  /// </summary>
  public override bool IsInitialized() {
    foreach (Msg_ManorFlag element in syncList) {
      if (!element.IsInitialized()) return false;
    }
    return true;
  }
}
}
