/*
 * Packet wrapping one Msg_ItemData sub-message as protobuf field 1. The sub-message is sized and
 * written on every call, framed by a tag and a length prefix. MergeFrom reads each field-1
 * occurrence into a fresh Msg_ItemData and assigns it, and IsInitialized defers to the sub-message
 * only when it was set.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChatItemUrl : PacketDistributed
{
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int itemDataFieldNumber = 1;
  #endregion

  #region Fields
  private bool hasItemData;

  /// <summary>
  /// Starts as a default instance, so ItemData is not null on a freshly built packet and can be
  /// serialized without being set.
  /// </summary>
  private Msg_ItemData itemData_ = new Msg_ItemData();
  #endregion
  public bool HasItemData
  {
    get { return hasItemData; }
  }
  public Msg_ItemData ItemData
  {
    get { return itemData_; }
    set
    {
      SetItemData(value);
    }
  }
  public void SetItemData(Msg_ItemData value)
  {
    hasItemData = true;
    itemData_ = value;
  }
    
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    {
      // There is no HasItemData check here, so the field is always counted. A 5-byte sub-message
      // adds 1 tag + 1 length + 5 = 7 bytes.
      int msgSize = ItemData.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    {
      output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      // The length prefix must match the bytes ItemData.WriteTo emits, so the sub-message must not
      // change between these calls.
      output.WriteRawVarint32((uint)ItemData.SerializedSize());
      ItemData.WriteTo(output);
    }
  }

#region MessageDriver_MergeFrom

public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)

{
		GCChatItemUrl tmpHandler = (GCChatItemUrl) _base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: 
{
          return _base;
        }
        case 10: {
          Msg_ItemData subMessage = new Msg_ItemData();
          input.ReadMessage(subMessage);
          tmpHandler.ItemData = subMessage;
          break;
        }
      }
    }
  }
#endregion

  
  public override bool IsInitialized() {
    if (HasItemData) {
      if (!ItemData.IsInitialized()) return false;
    }
    return true;
  }

	public GCChatItemUrl(){

	}
}
}
