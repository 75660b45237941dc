/*
 * Carries a gem index and a 64-bit item id as a protobuf-style message. Setters mark a field
 * present, and SerializedSize sums only the present fields. WriteTo writes them in field order, 1
 * then 2. MergeFrom fills the message passed as _base from a tag stream.
 */
using System;
using Google.ProtocolBuffers;

namespace selnero.message
{
  [Serializable]
  public class Msg_InlayData : PacketDistributed{
    public const int gemIndexFieldNumber = 1;
    private bool hasGemIndex;
    
    int gemIndex_ = 0;
    public bool HasGemIndex
    {
      get { return hasGemIndex; }
    }
    public int GemIndex
    {
      get { return gemIndex_; }
      set { SetGemIndex(value); }
    }
    public void SetGemIndex(int value)
    {
      hasGemIndex = true;
      gemIndex_ = value;
    }

    public const int itemIdFieldNumber = 2;
    private bool hasItemId;
    
    long itemId_ = 0;
    public bool HasItemId
    {
      get{ return hasItemId; }
    }
    public long ItemId
    {
      get { return itemId_; }
      set { SetItemId(value); }
    }
    public void SetItemId(long value)
    {
      hasItemId = true;
      itemId_ = value;
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize()
    {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (HasGemIndex)
      {
        size += CodedOutputStream.ComputeInt32Size(1, GemIndex);
      }
      if (HasItemId)
      {
        // ItemId is written as a varint of up to 10 bytes plus one tag byte. For example, 300
        // costs 1 tag byte and 2 data bytes.
        size += CodedOutputStream.ComputeInt64Size(2, ItemId);
      }

      memoizedSerializedSize = size;
      return size;
    }
    public override void WriteTo(CodedOutputStream output)
    {
      int size = SerializedSize();
      if (HasGemIndex)
      {
        output.WriteInt32(1, GemIndex);
      }
      if (HasItemId)
      {
        output.WriteInt64(2, ItemId);
      }
    }
    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      // Decoded fields land in _base, not in this instance. Passing a message of another type
      // makes the cast throw InvalidCastException.
      Msg_InlayData _this = (Msg_InlayData)(_base);
      while (true)
      {
        uint tag = input.ReadTag();
        switch (tag)
        {
          // A zero tag ends the loop. If a scalar tag appears twice, the later value overwrites
          // the earlier one, so the last value read wins.
          case 0:
            {
              return _this;
            }
          case 8:
            {
              _this.GemIndex = input.ReadInt32();
              break;
            }
          case 16:
            {
              _this.ItemId = input.ReadInt64();
              break;
            }
        }
      }
    }

    public override bool IsInitialized() {
        return true;
    }
  }

}
