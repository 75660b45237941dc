/*
 * Packet carrying one Msg_TreasureData sub-message as protobuf field 1, always serialized as tag,
 * length prefix and body. MergeFrom reads each field-1 occurrence into a new Msg_TreasureData and
 * assigns it through the setter. IsInitialized checks the sub-message only once HasTreasureData is
 * set.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChatTreasureUrl : PacketDistributed
{
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int treasureDataFieldNumber = 1;
  #endregion

  #region Fields
  private bool hasTreasureData;

  private Msg_TreasureData treasureData_ = new Msg_TreasureData();
  #endregion
  public bool HasTreasureData
  {
    get { return hasTreasureData; }
  }
  public Msg_TreasureData TreasureData
  {
    get { return treasureData_; }
    set
    {
      SetTreasureData(value);
    }
  }
  public void SetTreasureData(Msg_TreasureData value)
  {
    hasTreasureData = true;
    treasureData_ = value;
  }
    
  /// <summary>
  /// -1 until first computed. The cached total includes the sub-message size as it stood then, so
  /// later edits to TreasureData are not reflected.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    {
      int msgSize = TreasureData.SerializedSize();
      // A sub-message of 200 bytes needs a 2-byte length varint, so the field costs 1 + 2 + 200 =
      // 203 bytes.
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
      output.WriteRawVarint32((uint)TreasureData.SerializedSize());
      TreasureData.WriteTo(output);
    }
  }

#region MessageDriver_MergeFrom

public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)

{
		GCChatTreasureUrl tmpHandler = (GCChatTreasureUrl) _base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: 
{
          return _base;
        }
        // Tag 10 is field 1 with length-delimited wire type (1 << 3 | 2).
        case 10: {
          Msg_TreasureData subMessage = new Msg_TreasureData();
          input.ReadMessage(subMessage);
          tmpHandler.TreasureData = subMessage;
          break;
        }
      }
    }
  }
#endregion

  
  public override bool IsInitialized() {
    if (HasTreasureData) {
      if (!TreasureData.IsInitialized()) return false;
    }
    return true;
  }
}
}
