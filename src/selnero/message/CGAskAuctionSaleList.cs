/*
 * Request packet wrapping one nested Msg_AskSaleItemInfo as field 1, encoded as a length-delimited
 * sub-message. SerializedSize must know the nested size before WriteTo can emit the length prefix,
 * and MergeFrom rebuilds Info from the stream.
 */
namespace selnero.message {
  using System;

  using P = System.Reflection;
  using L = System.Linq.Enumerable;
  
  [Serializable]
  public class CGAskAuctionSaleList : PacketDistributed
  {
  public const int infoFieldNumber = 1;
  private bool hasInfo;

  public bool HasInfo {
    get { return hasInfo; }
  }
  public global::selnero.message.Msg_AskSaleItemInfo Info{
    get { return info_; }
    set { SetInfo(value); }
  }
  /// <summary>
  /// Marks the field present; HasInfo stays false until this setter or the Info property runs.
  /// </summary>
  public void SetInfo(global::selnero.message.Msg_AskSaleItemInfo value) {
    hasInfo = true;
    info_ = value;
  }

  public override int SerializedSize() {
    int size = memoizedSerializedSize;
    if (size != -1) return size;

    size = 0;
    
      // Info is sized and written whether or not HasInfo is set, which works because info_ starts
      // as a new instance. Example: a 5-byte Info costs 1 tag byte + 1 length byte + 5 = 7.
      int infoMsgSize = Info.SerializedSize();
      size += Google.ProtocolBuffers.CodedOutputStream.ComputeTagSize(1)
           + Google.ProtocolBuffers.CodedOutputStream.ComputeRawVarint32Size((uint)infoMsgSize)
           + infoMsgSize;
    memoizedSerializedSize = size;
    return size;
  }

  public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
    int size = SerializedSize();
    output.WriteTag(1, Google.ProtocolBuffers.WireFormat.WireType.LengthDelimited);
    output.WriteRawVarint32((uint)Info.SerializedSize());
    Info.WriteTo(output);
  }
  
  public override PacketDistributed MergeFrom(Google.ProtocolBuffers.CodedInputStream input, PacketDistributed _base)
  {
    CGAskAuctionSaleList _current__ = (CGAskAuctionSaleList)_base;
    while (true) {
      switch (input.ReadTag()) {
        case 0: {
          return _current__;
        }
        // Tag 10 is field 1 with wire type 2 (1 << 3 | 2); each occurrence replaces Info with a
        // freshly parsed sub-message.
        case 10: {
          global::selnero.message.Msg_AskSaleItemInfo subMessage = new global::selnero.message.Msg_AskSaleItemInfo();
          input.ReadMessage(subMessage);
          _current__.Info = subMessage;
          break;
        }
      }
    }
  }

  public override bool IsInitialized() {
    if (HasInfo) {
      if (!Info.IsInitialized()) return false;
    }
    return true;
  }   
  
  private global::selnero.message.Msg_AskSaleItemInfo info_ = new global::selnero.message.Msg_AskSaleItemInfo();


  private int memoizedSerializedSize = -1;
  }
  
}
