/*
 * Packet with an optional int32 return code (field 1) and a Msg_FullChatMessage sub-message (field
 * 2). The return code is encoded only when set, while the sub-message is always framed with tag,
 * length and body. MergeFrom fills the given instance from tags 8 and 18, and IsInitialized checks
 * the sub-message only when HasMsg is set.
 */
#pragma warning disable 1591, 0612
using Google.ProtocolBuffers;
using selnero;

namespace selnero.message
{
[System.Serializable]
public class GCChatMessage : PacketDistributed
{
  #region Nested message types
  
  #endregion
  #region Field numbers
  public const int retCodeFieldNumber = 1;
  public const int msgFieldNumber = 2;
  #endregion

  #region Fields
  private bool hasRetCode;

  private int retCode_ = 0;
  private bool hasMsg;

  /// <summary>
  /// Default instance, so Msg is not null before SetMsg. HasMsg stays false until a setter or
  /// MergeFrom assigns one.
  /// </summary>
  private Msg_FullChatMessage msg_ = new Msg_FullChatMessage();
  #endregion
  public bool HasRetCode
  {
    get { return hasRetCode; }
  }
  public int RetCode
  {
    get { return retCode_; }
    set
    {
      SetRetCode(value);
    }
  }
  public void SetRetCode(int value)
  {
    hasRetCode = true;
    retCode_ = value;
  }
  public bool HasMsg
  {
    get { return hasMsg; }
  }
  public Msg_FullChatMessage Msg
  {
    get { return msg_; }
    set
    {
      SetMsg(value);
    }
  }
  public void SetMsg(Msg_FullChatMessage value)
  {
    hasMsg = true;
    msg_ = value;
  }
    
  /// <summary>
  /// Cached after the first computation, so Msg's contents must be final by then.
  /// </summary>
  private int memoizedSerializedSize = -1;
  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    if (HasRetCode) {
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32Size(1, RetCode);
    }
    {
      // Counted whether or not HasMsg is set. With no return code and a 3-byte sub-message, the
      // total is 1 + 1 + 3 = 5.
      int msgSize = Msg.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(2) + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)msgSize) + msgSize;
    }
    memoizedSerializedSize = size;
    return size;
  }
  
  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output)
  {
    int size = SerializedSize();
    if (HasRetCode)
    {
      output.WriteInt32(1, RetCode);
    }
    {
      output.WriteTag(2, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
      output.WriteRawVarint32((uint)Msg.SerializedSize());
      Msg.WriteTo(output);
    }
  }

#region MessageDriver_MergeFrom

public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)

{
		GCChatMessage tmpHandler = (GCChatMessage) _base;
    while (true) {
      uint tmpTagFieldNumber = input.ReadTag();
      switch (tmpTagFieldNumber) {
        case 0: {
          return _base;
        }
        case 8: {
          tmpHandler.RetCode = input.ReadInt32();
          break;
        }
        // Each field-2 occurrence decodes into a new sub-message that replaces the previous one
        // rather than merging into it.
        case 18: {
          Msg_FullChatMessage subMessage = new Msg_FullChatMessage();
          input.ReadMessage(subMessage);
          tmpHandler.Msg = subMessage;
          break;
        }
      }
    }
  }
#endregion

  
  public override bool IsInitialized() {
    if (HasMsg) {
      if (!Msg.IsInitialized()) return false;
    }
    return true;
  }

	public GCChatMessage(){

	}
}
}
