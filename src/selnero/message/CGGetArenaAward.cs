/*
 * Encodes and decodes a packet with one optional int32, ArenaIndex, stored as protobuf field 1.
 * Assigning it through the property or SetArenaIndex also marks it present; SerializedSize and
 * WriteTo include the field only when present, and MergeFrom fills it from tag 8 and returns the
 * same object it was passed.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using System;
using selnero;

namespace selnero.message
{
  [Serializable]
  public class CGGetArenaAward : PacketDistributed
  {
    public const int arenaIndexFieldNumber = 1;
    private bool hasArenaIndex;
    private int arenaIndex_ = 0;
    /// <summary>
    /// -1 means the size is not computed yet; the first SerializedSize call stores the result here
    /// and later calls return that stored value.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public bool HasArenaIndex
    {
      get
      {
        return this.hasArenaIndex;
      }
    }

    public int ArenaIndex
    {
      get
      {
        return this.arenaIndex_;
      }
      set
      {
        this.SetArenaIndex(value);
      }
    }

    public override int SerializedSize()
    {
      int memoizedSerializedSize = this.memoizedSerializedSize;
      int num;
      if (memoizedSerializedSize != -1)
      {
        num = memoizedSerializedSize;
      }
      else
      {
        int num2 = 0;
        if (this.HasArenaIndex)
        {
          // One tag byte plus the varint: ArenaIndex 5 gives 2 bytes, while a negative value is
          // sign-extended to ten varint bytes, giving 11.
          num2 += CodedOutputStream.ComputeInt32Size(1, this.ArenaIndex);
        }
        this.memoizedSerializedSize = num2;
        num = num2;
      }
      return num;
    }

    public void SetArenaIndex(int value)
    {
      this.hasArenaIndex = true;
      this.arenaIndex_ = value;
    }

    public override void WriteTo(CodedOutputStream output)
    {
      this.SerializedSize();
      if (this.HasArenaIndex)
      {
        output.WriteInt32(1, this.ArenaIndex);
      }
    }

    public override PacketDistributed MergeFrom(CodedInputStream input, PacketDistributed _base)
    {
      CGGetArenaAward packet = (CGGetArenaAward)_base;
      while (true)
      {
        switch (input.ReadTag())
        {
          case 0:
            return packet;
          case 8:
            packet.ArenaIndex = input.ReadInt32();
            break;
        }
      }
    }

    public override bool IsInitialized()
    {
      return true;
    }
  }
}
